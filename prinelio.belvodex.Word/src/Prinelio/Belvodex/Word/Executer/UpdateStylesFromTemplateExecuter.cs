/*
 * Calls Word's Document.UpdateStyles on the active document, which copies styles from its attached
 * template.
 */
using prinelio.belvodex.Word;

namespace Prinelio.Belvodex.Word.Executer
{
    class UpdateStylesFromTemplateExecuter : IExecuter
    {
        public void Execute(bool pressed = false)
        {
            Globals.ThisAddIn.Application.ActiveDocument.UpdateStyles();
        }
    }
}
