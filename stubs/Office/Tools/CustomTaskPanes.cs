// Stand-in for the VSTO runtime: custom task panes, each holding its UserControl.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Office.Core;

namespace Microsoft.Office.Tools
{
    public class CustomTaskPaneCollectionClass : CustomTaskPaneCollection
    {
        private readonly List<CustomTaskPane> panes = new List<CustomTaskPane>();

        public CustomTaskPane Add(UserControl control, string title, object window)
        {
            var pane = new CustomTaskPaneClass(control, title, window);
            panes.Add(pane);
            return pane;
        }

        public bool Remove(CustomTaskPane customTaskPane)
        {
            return panes.Remove(customTaskPane);
        }

        public IEnumerator<CustomTaskPane> GetEnumerator()
        {
            return panes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return panes.GetEnumerator();
        }

        public void Dispose()
        {
            panes.Clear();
        }
    }

    public class CustomTaskPaneClass : CustomTaskPane
    {
        private bool visible;

        public CustomTaskPaneClass(UserControl control, string title, object window)
        {
            Control = control;
            Title = title;
            Window = window;
        }

        public event EventHandler VisibleChanged;

        public UserControl Control { get; private set; }

        public MsoCTPDockPosition DockPosition { get; set; } = MsoCTPDockPosition.msoCTPDockPositionRight;

        public string Title { get; private set; }

        public dynamic Window { get; private set; }

        /// <summary>
        /// Width and Height are plain stored values here; Office throws when Width is set on a pane
        /// docked top or bottom, or Height on one docked left or right.
        /// </summary>
        public int Width { get; set; }

        public int Height { get; set; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value) return;
                visible = value;
                VisibleChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void Dispose()
        {
            Control?.Dispose();
            Control = null;
        }
    }
}
