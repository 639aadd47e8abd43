/*
 * Sets the active document's attached template to a null object. The ref local is needed because
 * the interop setter takes its value by reference.
 */
using Microsoft.Office.Interop.Word;
using prinelio.belvodex.Word;

namespace Prinelio.Belvodex.Word.Executer
{
    class RemoveAttachedTemplateExecuter : IExecuter
    {
        public void Execute(bool pressed = false)
        {
            Document document = Globals.ThisAddIn.Application.ActiveDocument;
            object templatePath = null;

            document.set_AttachedTemplate(ref templatePath);
        }
    }
}
