/*
 * Model that holds an abbreviation's short and long form and stores in IsUsed whether the active
 * document contains it, using the check in Classes.Abbreviation.
 */
using prinelio.belvodex.Word;

namespace Prinelio.Belvodex.Word.Models
{
    public class Abbreviation
    {
        public Abbreviation()
        {
        }

        public Abbreviation(string shortName, string longName)
        {
            ShortName = shortName;
            LongName = longName;
        }

        public string ShortName { get; set; }
        public string LongName { get; set; }
        /// <summary>
        /// Stays false until CheckUsage runs, and it only changes when CheckUsage runs again.
        /// </summary>
        public bool IsUsed { get; private set; }

        /// <summary>
        /// Prüft mit eingeblendetem verborgenem Text, ob das Dokument die Abkürzung verwendet.
        /// </summary>
        public void CheckUsage()
        {
            var view = Globals.ThisAddIn.Application.ActiveWindow.ActivePane.View;
            // The user's view setting is saved here and restored afterwards, so their display of
            // hidden text is left unchanged.
            bool showAll = view.ShowAll;
            view.ShowAll = true;
            IsUsed = new prinelio.belvodex.Word.Classes.Abbreviation(ShortName, LongName).IsUsed();
            view.ShowAll = showAll;
        }
    }
}
