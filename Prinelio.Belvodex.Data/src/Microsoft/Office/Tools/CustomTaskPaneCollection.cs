/*
 * Declares the collection of task panes that TaskPaneHandler works with. It is searched by
 * enumeration, gets a new pane through Add when none matches, and loses a pane through Remove once
 * that pane is hidden.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Tools
{
    [ComImport, TypeIdentifier, DefaultMember("Item"), Guid("c3a84bf1-e95b-4d23-952d-59e35673958e")]
    public interface CustomTaskPaneCollection : IEnumerable<CustomTaskPane>, IEnumerable, IDisposable
    {
        CustomTaskPane Add(System.Windows.Forms.UserControl control, string title, object window);
        bool Remove(CustomTaskPane customTaskPane);
    }
}
