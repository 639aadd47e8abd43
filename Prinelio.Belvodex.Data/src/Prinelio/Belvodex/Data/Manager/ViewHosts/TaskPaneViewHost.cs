/*
 * Wraps the WPF view from a TaskPaneModel in a WinForms user control, the kind of control a custom
 * task pane hosts. Unlike DialogViewHost, it sets no size or title, since TaskPaneHandler applies
 * those to the pane. DisposeWrapper detaches the view from the control.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Prinelio.Belvodex.Data.Manager.Models;

namespace Prinelio.Belvodex.Data.Manager.ViewHosts
{
    public class TaskPaneViewHost : UserControl
    {
        #region Fields

        readonly ElementHost elementHost = new ElementHost();

        private readonly TaskPaneModel _taskPaneModel;

        #endregion

        #region Constructors and Destructors

        public TaskPaneViewHost(TaskPaneModel taskPaneModel)
        {
            _taskPaneModel = taskPaneModel;
            InitializeWrapper();
            InitializeHost();
        }

        #endregion

        #region Methods

        private void InitializeHost()
        {
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(elementHost);
            Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte)(0)));
            ResumeLayout(false);
        }

        private void InitializeWrapper()
        {
            elementHost.Dock = DockStyle.Fill;
            elementHost.Location = new Point(0, 0);
            elementHost.Name = "ViewWrapper";
            // The view is created once per host, during construction.
            elementHost.Child = _taskPaneModel.View.CreateView();
        }

        public void DisposeWrapper()
        {
            Controls.Remove(elementHost);
            elementHost.Child = null;
        }

        #endregion
    }
}
