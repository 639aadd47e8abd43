using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.Windows;
using prinelio.belvodex.Word;

namespace Prinelio.Belvodex.Word.Models
{
    /// <summary>
    /// Creates or reuses custom task panes on the add-in's shared collection.
    /// </summary>
    static class TaskPanes
    {
        /// <summary>
        /// Adds a `Microsoft.Office.Tools.CustomTaskPane` to the collection.
        /// </summary>
        public static Microsoft.Office.Tools.CustomTaskPane Add(UserControl UserControl, string Title, object Window, bool AutoDisposeOnHide = false)
        {
            // Do we have an existing pane instance to return?
            var pane = Globals.ThisAddIn.CustomTaskPanes
                .Cast<Microsoft.Office.Tools.CustomTaskPane>()
                .FirstOrDefault(existing => existing.Title == Title && existing.Window == Window);

            // Can return it now if so.
            if (pane != null) return pane;

            // Make a new one.
            var CTP = Globals.ThisAddIn.CustomTaskPanes.Add(UserControl, Title, Window);

            // Using C#7, can we dispose the CTP when 'HIDE' is performed
            if (!AutoDisposeOnHide) return CTP;

            EventHandler VisibleChanged = null;
            // On hide, the pane is taken out of the add-in collection before it is disposed, so
            // the collection never holds a disposed pane. Showing it again needs a new Add call.
            VisibleChanged = (sender, e) =>
            {
                // Get Tool CTP from sender;
                var ctp = (sender as Microsoft.Office.Tools.CustomTaskPane);
                // If not hidden, return
                if(ctp.Visible) return;
                // Dispose.
                Globals.ThisAddIn.CustomTaskPanes.Remove(ctp);
                ctp.Dispose();
            };

            // Remove handler, in-case accidental.
            CTP.VisibleChanged -= VisibleChanged;

            // Add handler.
            CTP.VisibleChanged += VisibleChanged;

            // Return.
            return CTP;
        }
    }
}
