/*
 * Appends the numeric switch \# 0 to the code of the first field in the selection. Update then
 * recalculates that field so its result takes the new format.
 */
using Microsoft.Office.Interop.Word;
using prinelio.belvodex.Word;

namespace Prinelio.Belvodex.Word.Executer
{
    class ConvertReferenceFieldToShortExecuter : IExecuter
    {
        public void Execute(bool pressed = false)
        {
            Globals.ThisAddIn.Application.Selection.Fields[1].Code.Text += @"\# 0";
            Globals.ThisAddIn.Application.Selection.Fields[1].Update();
        }
    }
}
