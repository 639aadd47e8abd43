/*
 * Lowers the active window's page column count by one, then notifies the observers registered with
 * SelectionChangeObserver.
 */
using prinelio.belvodex.Word;

namespace Prinelio.Belvodex.Word.Executer
{
    class PageColumnsDownExecuter : IExecuter
    {
        public void Execute(bool pressed = false)
        {
            Globals.ThisAddIn.Application.ActiveWindow.View.Zoom.PageColumns--;
            Globals.ThisAddIn.SelectionChangeObserver.NotifyObservers();
        }
    }
}
