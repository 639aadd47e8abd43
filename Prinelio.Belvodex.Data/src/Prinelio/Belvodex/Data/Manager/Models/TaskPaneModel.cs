/*
 * Describes how a task pane should be built and shown: the view creator for its content, its
 * title, its dock position and its size.
 */
using Prinelio.Belvodex.Data.Manager.ViewCreators;
using Microsoft.Office.Core;

namespace Prinelio.Belvodex.Data.Manager.Models
{
    public class TaskPaneModel
    {
        #region Constructors and Destructors

        public TaskPaneModel(
            IViewCreator view,
            string title,
            MsoCTPDockPosition dockPosition,
            int width = 0,
            int height = 0)
        {
            View = view;
            Title = title;
            DockPosition = dockPosition;
            Width = width;
            Height = height;
        }

        ~TaskPaneModel()
        {
            View = null;
        }

        #endregion

        #region Properties

        public IViewCreator View { get; private set; }

        public string Title { get; private set; }

        public int Width { get; private set; }

        public int Height { get; private set; }

        public MsoCTPDockPosition DockPosition { get; private set; }

        #endregion
    }
}
