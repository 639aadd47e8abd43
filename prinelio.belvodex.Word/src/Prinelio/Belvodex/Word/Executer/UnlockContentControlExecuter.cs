/*
 * Wraps the active document in a Docu and passes UnlockControl to SetContentControlLock; pressed
 * is ignored.
 */
using prinelio.belvodex.Word.Classes;
using prinelio.belvodex.Word;

namespace Prinelio.Belvodex.Word.Executer
{
    class UnlockContentControlExecuter : IExecuter
    {
        public void Execute(bool pressed = false)
        {
            var doc = new Docu(Globals.ThisAddIn.Application.ActiveDocument);

            doc.SetContentControlLock(CctLockState.UnlockControl);
        }
    }
}
