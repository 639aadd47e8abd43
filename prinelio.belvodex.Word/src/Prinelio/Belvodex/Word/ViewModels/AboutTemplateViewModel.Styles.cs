/*
 * Removes the styles selected in the template dialog, by name, through a Docu wrapper around the
 * view model's document. It then clears that selection and reloads the style lists with GetStyles.
 * IsStyleUsed hands the usage check to Docu in the same way.
 */
namespace Prinelio.Belvodex.Word.ViewModels
{
    #region Using Directives

    using System.Linq;
    using prinelio.belvodex.Word;
    using prinelio.belvodex.Word.Classes;

    #endregion

    public partial class AboutTemplateViewModel
    {
        private bool IsStyleUsed(Microsoft.Office.Interop.Word.Style style)
        {
            return new Docu(this.document).IsStyleUsed(style);
        }

        public void RemoveParagraphStyle()
        {
            new Docu(this.document).RemoveStyles(this.SelectedParagraphStyles.Select(p => p.Name).ToList());
            this.SelectedParagraphStyles.Clear();
            this.GetStyles();
        }

        public void RemoveCharacterStyle()
        {
            new Docu(this.document).RemoveStyles(this.SelectedCharacterStyles.Select(p => p.Name).ToList());
            this.SelectedCharacterStyles.Clear();
            this.GetStyles();
        }
    }
}
