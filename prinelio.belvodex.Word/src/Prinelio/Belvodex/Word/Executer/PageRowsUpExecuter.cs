/*
 * Raises the active window's page row count by one, then notifies the observers registered with
 * SelectionChangeObserver.
 */
using prinelio.belvodex.Word;

namespace Prinelio.Belvodex.Word.Executer
{
    class PageRowsUpExecuter : IExecuter
    {
        public void Execute(bool pressed = false)
        {
            Globals.ThisAddIn.Application.ActiveWindow.View.Zoom.PageRows++;
            Globals.ThisAddIn.SelectionChangeObserver.NotifyObservers();
        }
    }
}
