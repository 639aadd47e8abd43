/*
 * Finds or creates a custom task pane keyed by title and Excel window handle, so each window gets
 * one pane per title. Optionally it attaches a handler that removes and disposes the pane once it
 * is hidden.
 */
using prinelio.belvodex.Excel;
using Microsoft.Office.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Prinelio.Belvodex.Excel.Models
{
    public static class TaskPanes
    {
        /// <summary>
        /// Adds or gets the custom task pane for the passed excel window
        /// </summary>
        public static CustomTaskPane Add(UserControl UserControl, String Title, Microsoft.Office.Interop.Excel.Window Window, Boolean AutoDisposeOnHide = false)
        {
            // Windows are matched by Hwnd rather than by object reference.
            CustomTaskPane Pane = Globals.ThisAddIn.CustomTaskPanes.Cast<CustomTaskPane>().FirstOrDefault(pane => pane.Title == Title && ((Microsoft.Office.Interop.Excel.Window)pane.Window).Hwnd == Window.Hwnd);

            if (Pane == null)
            {
                Pane = Globals.ThisAddIn.CustomTaskPanes.Add(UserControl, Title, Window);
            }
            else
            {
                // The passed control is unused when a pane already exists, so it is disposed here
                // and callers must not reuse it.
                UserControl.Dispose();
            }

            if (!AutoDisposeOnHide)
            {
                return Pane;
            }

            EventHandler handler = (sender, e) =>
            {
                CustomTaskPane pane = sender as CustomTaskPane;
                // Only hiding triggers cleanup; the pane leaves the add-in's collection before
                // disposal, so later lookups create a new one.
                if (pane.Visible)
                {
                    return;
                }

                Globals.ThisAddIn.CustomTaskPanes.Remove(pane);
                pane.Dispose();
            };

            Pane.VisibleChanged -= handler;
            Pane.VisibleChanged += handler;

            return Pane;
        }
    }
}
