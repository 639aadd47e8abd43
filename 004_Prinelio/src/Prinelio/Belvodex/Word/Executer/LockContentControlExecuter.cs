using Prinelio.Belvodex.Word.Enums;

namespace Prinelio.Belvodex.Word.Executer
{
    class LockContentControlExecuter : IExecuter
    {
        public void Execute(bool pressed = false)
        {
            var doc = new Models.Docu(Globals.ThisAddIn.Application.ActiveDocument);

            doc.SetContentControlLock(CctLockState.LockControl);
        }
    }
}
