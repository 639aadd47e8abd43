/*
 * Bundles what TaskPaneHandler needs to find or create one task pane: the collection to search and
 * add to, the control to host, and the title and window that identify the pane. Window is typed
 * object, so an Excel window or any other window object can be passed.
 */
using Prinelio.Belvodex.Data.Manager.ViewHosts;
using Microsoft.Office.Tools;

namespace Prinelio.Belvodex.Data.Manager.Models
{
    public class TaskPaneHandlerModel
    {
        #region Constructors and Destructors

        public TaskPaneHandlerModel(
            CustomTaskPaneCollection customTaskPanes,
            TaskPaneViewHost taskPaneViewHost,
            string title,
            object window)
        {
            CustomTaskPanes = customTaskPanes;
            TaskPaneViewHost = taskPaneViewHost;
            Title = title;
            Window = window;
        }

        #endregion

        #region Public Properties

        public CustomTaskPaneCollection CustomTaskPanes { get; }

        public TaskPaneViewHost TaskPaneViewHost { get; }

        public string Title { get; }

        public object Window { get; }

        #endregion
    }
}
