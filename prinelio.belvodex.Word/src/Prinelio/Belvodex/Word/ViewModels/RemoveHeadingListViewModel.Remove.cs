/*
 * Removes heading numbering for the selected headings from Word's active document through a Docu
 * wrapper.
 */
using prinelio.belvodex.Word;
using prinelio.belvodex.Word.Classes;

namespace Prinelio.Belvodex.Word.ViewModels
{
    public partial class RemoveHeadingListViewModel
    {
        public void RemoveListing()
        {
            new Docu(Globals.ThisAddIn.Application.ActiveDocument).RemoveHeadingNumbering(SelectedHeadings);
        }
    }
}
