/*
 * Lets a view restyle the WinForms dialog that hosts it, after that dialog is set up.
 */
using System.Windows.Forms;

namespace Prinelio.Belvodex.Data.Manager.Views
{
    internal interface IDialogStyler
    {
        void Style(Form form);
    }
}
