using Microsoft.Office.Interop.Word;

namespace Prinelio.Belvodex.Word.Executer
{
    class StoreZoomInDocumentExecuter : IExecuter
    {
        public void Execute(bool pressed = false)
        {
            var doc = new Prinelio.Belvodex.Word.Models.Docu();

            doc.StoreViewZoom();
        }
    }
}
