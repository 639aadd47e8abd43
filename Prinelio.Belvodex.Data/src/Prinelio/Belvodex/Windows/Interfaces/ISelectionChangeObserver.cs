/*
 * Callback contract for objects told that a selection has changed.
 */
namespace Prinelio.Belvodex.Windows.Interfaces
{
    public interface ISelectionChangeObserver
    {
        void OnSelectionChange();
    }
}
