/*
 * Task pane interface driven by TaskPaneHandler. Title and Window identify an existing pane,
 * DockPosition and size are set before Visible, and VisibleChanged triggers removal of a pane once
 * it is hidden.
 */
namespace Microsoft.Office.Tools
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, Guid("881b42fd-484d-4494-8500-779de4e4aac1"), TypeIdentifier]
    public interface CustomTaskPane : IDisposable
    {
        event EventHandler VisibleChanged;
        Microsoft.Office.Core.MsoCTPDockPosition DockPosition { get; set;}
        string Title { get; }
        /// <summary>
        /// Typed dynamic, so members read from it, such as Hwnd, are bound at run time.
        /// </summary>
        dynamic Window { get; }
        int Width { get; set; }
        int Height { get; set; }
        bool Visible { get; set; }
    }
}
