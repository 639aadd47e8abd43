/*
 * Calls StoreViewZoom on a Docu built with no document argument; pressed is ignored.
 */
using Microsoft.Office.Interop.Word;
using prinelio.belvodex.Word.Classes;

namespace Prinelio.Belvodex.Word.Executer
{
    class StoreZoomInDocumentExecuter : IExecuter
    {
        public void Execute(bool pressed = false)
        {
            var doc = new Docu();

            doc.StoreViewZoom();
        }
    }
}
