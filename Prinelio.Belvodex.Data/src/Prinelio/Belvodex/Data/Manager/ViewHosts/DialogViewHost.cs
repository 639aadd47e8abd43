/*
 * Wraps a WPF view in a WinForms dialog built from a DialogModel. The constructor first creates
 * the view, then sizes and titles the form around it. It then hands the form to the view's data
 * context and to the view itself, so they can close or style it. The later steps rely on the view
 * created in the first. DisposeWrapper detaches the view and then disposes the form.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Prinelio.Belvodex.Data.Manager.Models;
using Prinelio.Belvodex.Data.Manager.ViewModels;
using Prinelio.Belvodex.Data.Manager.Views;
using Prinelio.Belvodex.Theme;

namespace Prinelio.Belvodex.Data.Manager.ViewHosts
{
    public class DialogViewHost : Form
    {
        #region Fields

        /// <summary>
        /// Fills the whole form and holds the WPF control created from the model.
        /// </summary>
        readonly ElementHost elementHost = new ElementHost();

        private readonly DialogModel _dialogModel;

        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructors and Destructors

        public DialogViewHost(DialogModel dialogModel)
        {
            _dialogModel = dialogModel;
            InitializeWrapper();
            InitializeHost();
            InjectViewHostToViewModel();
            StyleViewHost();
        }

        #endregion

        /// <summary>
        /// Kept so the styling and view-model steps can reach the view after it is placed in the
        /// host.
        /// </summary>
        private System.Windows.Controls.UserControl _userControl;

        #region Methods

        private void InitializeHost()
        {
            AutoScaleMode = AutoScaleMode.Font;
            // The model's width and height set the client area, which excludes the border and
            // title bar.
            ClientSize = new Size(_dialogModel.Width, _dialogModel.Height);
            Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte)(0)));
            MaximizeBox = false;
            MinimizeBox = false;
            Text = _dialogModel.Title;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(elementHost);
            Icon = IconEngine.GetIconByName("prinelioIcon32");
            // Resumes layout without forcing an immediate layout pass.
            ResumeLayout(false);
        }

        public void DisposeWrapper()
        {
            // Removing the host and clearing its child before disposing the form keeps the WPF
            // view out of the form's disposal.
            Controls.Remove(elementHost);
            elementHost.Child = null;
            Icon = null;
            Clear(true);
        }

        private void InitializeWrapper()
        {
            elementHost.Dock = DockStyle.Fill;
            elementHost.Location = new Point(0, 0);
            elementHost.Name = "ViewWrapper";
            // Must run before InjectViewHostToViewModel and StyleViewHost, both of which read
            // _userControl.
            _userControl = _dialogModel.View.CreateView();
            elementHost.Child = _userControl;
        }

        private void StyleViewHost()
        {
            // Styling is optional: a view that does not implement IDialogStyler keeps the form's
            // own settings.
            var view = _userControl as IDialogStyler;

            if (view != null)
                view.Style(this);
        }

        private void InjectViewHostToViewModel()
        {
            // Only a data context implementing IDialogSupervisor receives the form.
            // AboutViewModel, for example, uses it to close the dialog.
            var view = _userControl.DataContext as IDialogSupervisor;
            if (view != null) view.ViewHost = this;
        }

        private void Clear(bool disposing)
        {
            // components is disposed only when disposing and non-null; base.Dispose then releases
            // the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Shows the form modally and discards its result; the call returns once the dialog closes.
        /// </summary>
        public void ShowDialog()
        {
            base.ShowDialog();
        }

        #endregion
    }
}
