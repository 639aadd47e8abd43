/*
 * Copies a toggle button's pressed state into the active document's EmbedTrueTypeFonts setting.
 */
using prinelio.belvodex.Word;

namespace Prinelio.Belvodex.Word.Executer
{
    class EmbedFontsExecuter : IExecuter
    {
        public void Execute(bool pressed = false)
        {
            Globals.ThisAddIn.Application.ActiveDocument.EmbedTrueTypeFonts = pressed;
        }
    }
}
