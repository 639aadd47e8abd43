/*
 * Saves the button's pressed state as the zoom auto-save setting through
 * Registry.SetViewZoomAutoSave.
 */
using prinelio.belvodex.Share.Data;

namespace Prinelio.Belvodex.Word.Executer
{
    class AutoStoreZoomInDocumentExecuter : IExecuter
    {
        public void Execute(bool pressed = false)
        {
            Registry.SetViewZoomAutoSave(pressed);
        }
    }
}
