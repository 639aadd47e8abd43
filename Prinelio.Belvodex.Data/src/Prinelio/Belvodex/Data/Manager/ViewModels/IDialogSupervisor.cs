/*
 * Lets a view model receive the WinForms dialog that hosts its view, as DialogViewHost provides.
 */
using System.Windows.Forms;

namespace Prinelio.Belvodex.Data.Manager.ViewModels
{
    public interface IDialogSupervisor
    {
        Form ViewHost { get; set; }
    }
}
