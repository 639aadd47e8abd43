/*
 * Raises the active window's zoom by one percentage point, then notifies the observers registered
 * with SelectionChangeObserver.
 */
using prinelio.belvodex.Word;

namespace Prinelio.Belvodex.Word.Executer
{
    class PageZoomUpExecuter : IExecuter
    {
        public void Execute(bool pressed = false)
        {
            Globals.ThisAddIn.Application.ActiveWindow.View.Zoom.Percentage++;
            Globals.ThisAddIn.SelectionChangeObserver.NotifyObservers();
        }
    }
}
