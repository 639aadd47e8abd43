/*
 * Finds or creates one custom task pane for a given title and window, and shows it on request. The
 * constructor runs Initialize at once, so the pane exists before ShowTaskPane is called.
 * ShowTaskPane only changes its dock position, size and visibility. When the pane becomes hidden,
 * a VisibleChanged handler removes it from the collection and disposes it. A later handler built
 * with the same model then finds no match and adds a fresh pane.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Prinelio.Belvodex.Data.Manager.Models;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools;

namespace Prinelio.Belvodex.Data.Manager.Handler
{
    public class TaskPaneHandler
    {
        #region Fields

        /// <summary>
        /// Supplies the pane collection, the control to host, and the title and window that
        /// together identify the pane.
        /// </summary>
        private readonly TaskPaneHandlerModel _taskPaneHandlerModel;

        /// <summary>
        /// Set once by Initialize, either to a matching pane already in the collection or to one
        /// newly added. All later calls in this class act on it.
        /// </summary>
        private CustomTaskPane _customTaskPane;

        #endregion

        #region Constructors and Destructors

        public TaskPaneHandler(TaskPaneHandlerModel taskPaneHandlerModel)
        {
            _taskPaneHandlerModel = taskPaneHandlerModel;
            Initialize();
        }

        #endregion

        #region Methods

        private void Initialize()
        {
            var window = _taskPaneHandlerModel.Window;
            // The window arrives as object. When it is an Excel window, matching uses its native
            // handle; otherwise the pane's window is compared to it directly.
            var excelWindow = window as Window;
            if (excelWindow != null)
            {
                // The first pane whose title equals the model's and whose window has the same Hwnd
                // is reused. Only when none matches does Add create a pane hosting the view, with
                // that title and window. For example, two panes titled alike in two Excel windows
                // stay distinct because their handles differ.
                _customTaskPane =
                    _taskPaneHandlerModel.CustomTaskPanes.Cast<CustomTaskPane>()
                        .FirstOrDefault(pane => pane.Title == _taskPaneHandlerModel.Title && pane.Window.Hwnd == excelWindow.Hwnd)
                    ?? _taskPaneHandlerModel.CustomTaskPanes.Add(
                        _taskPaneHandlerModel.TaskPaneViewHost,
                        _taskPaneHandlerModel.Title,
                        _taskPaneHandlerModel.Window);
            }
            else
            {
                // Same search, but the whole window is compared, so a pane with the same title in
                // another window is not reused.
                _customTaskPane =
                    _taskPaneHandlerModel.CustomTaskPanes.Cast<CustomTaskPane>()
                        .FirstOrDefault(pane => pane.Title == _taskPaneHandlerModel.Title && pane.Window == _taskPaneHandlerModel.Window)
                    ?? _taskPaneHandlerModel.CustomTaskPanes.Add(
                        _taskPaneHandlerModel.TaskPaneViewHost,
                        _taskPaneHandlerModel.Title,
                        _taskPaneHandlerModel.Window);
            }


            // Removes and disposes the pane once it turns hidden. Any exception while doing so is
            // swallowed, so it never leaves the event.
            EventHandler handler = (sender, e) =>
                {
                    try
                    {
                        var customTaskPane = sender as CustomTaskPane;
                        if (!customTaskPane.Visible)
                        {
                            _taskPaneHandlerModel.CustomTaskPanes.Remove(customTaskPane);

                            customTaskPane.Dispose();
                        }
                    }
                    catch { }
                };
            _customTaskPane.VisibleChanged -= handler;
            _customTaskPane.VisibleChanged += handler;
        }

        public void ShowTaskPane(TaskPaneModel taskPaneModel)
        {
            _customTaskPane.DockPosition = taskPaneModel.DockPosition;

            // Only the dimension the dock position leaves free is set: width for left or right,
            // height for top or bottom, and both when floating. With TaskPaneModel's default of 0,
            // a right-docked model built without a width sets Width to 0.
            switch (taskPaneModel.DockPosition)
            {
                case MsoCTPDockPosition.msoCTPDockPositionLeft:
                    _customTaskPane.Width = taskPaneModel.Width;
                    break;
                case MsoCTPDockPosition.msoCTPDockPositionTop:
                    _customTaskPane.Height = taskPaneModel.Height;
                    break;
                case MsoCTPDockPosition.msoCTPDockPositionRight:
                    _customTaskPane.Width = taskPaneModel.Width;
                    break;
                case MsoCTPDockPosition.msoCTPDockPositionBottom:
                    _customTaskPane.Height = taskPaneModel.Height;
                    break;
                case MsoCTPDockPosition.msoCTPDockPositionFloating:
                    _customTaskPane.Width = taskPaneModel.Width;
                    _customTaskPane.Height = taskPaneModel.Height;
                    break;
            }

            // Made visible last, after position and size are in place.
            _customTaskPane.Visible = true;
        }

        #endregion
    }
}
