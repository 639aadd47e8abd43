/*
 * Wraps the active document in a Docu and calls SetParagraphFontToTheme on it; pressed is ignored.
 */
using prinelio.belvodex.Word;
using prinelio.belvodex.Word.Classes;

namespace Prinelio.Belvodex.Word.Executer
{
    class SetParagraphFontToThemeExecuter : IExecuter
    {
        public void Execute(bool pressed = false)
        {
            Docu doc = new Docu(Globals.ThisAddIn.Application.ActiveDocument);

            doc.SetParagraphFontToTheme();
        }
    }
}
