using Microsoft.Office.Interop.Word;

namespace Prinelio.Belvodex.Word.Executer
{
    class RemoveZoomFromDocumentExecuter : IExecuter
    {
        public void Execute(bool pressed = false)
        {
            var document = new Models.Docu();

            document.RemoveViewZoom();
        }
    }
}
