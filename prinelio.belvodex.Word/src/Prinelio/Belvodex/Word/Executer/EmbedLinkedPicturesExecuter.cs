/*
 * Creates a Docu without a document argument and calls EmbedLinkedPictures on it.
 */
using prinelio.belvodex.Word.Classes;

namespace Prinelio.Belvodex.Word.Executer
{
    class EmbedLinkedPicturesExecuter : IExecuter
    {
        public void Execute(bool pressed = false)
        {
            var doc = new Docu();
            doc.EmbedLinkedPictures();
        }
    }
}
