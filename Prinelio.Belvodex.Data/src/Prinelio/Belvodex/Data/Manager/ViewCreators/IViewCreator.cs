/*
 * Builds the WPF control that DialogViewHost and TaskPaneViewHost place inside their ElementHost.
 */
using System.Windows.Controls;

namespace Prinelio.Belvodex.Data.Manager.ViewCreators
{
    public interface IViewCreator
    {
        UserControl CreateView();
    }
}
