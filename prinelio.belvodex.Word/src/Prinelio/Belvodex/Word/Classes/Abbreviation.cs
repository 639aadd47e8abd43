using Microsoft.Office.Interop.Word;

namespace prinelio.belvodex.Word.Classes
{
    /// <summary>
    /// Eine Abkürzung: Kurzform (# stellt das folgende Zeichen tief, * hoch) und Langform
    /// </summary>
    public class Abbreviation
    {
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to rebuild items during
        /// Abbreviations.Import.
        /// </summary>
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
        /// Zeile des Abkürzungsverzeichnisses
        /// </summary>
        public string ShortAndLongName
        {
            get
            {
                // A tab separates the two columns. For example, "H#2O" and "Wasser" give
                // "H#2O\tWasser".
                return ShortName + "\t" + LongName;
            }
        }

        /// <summary>
        /// Ist die Abkürzung im Dokument eingefügt (Inhaltssteuerelement "Abk")?
        /// Die Steuerzeichen sind verborgener Text: der Aufrufer blendet ihn vorher ein.
        /// </summary>
        public bool IsUsed()
        {
            foreach (ContentControl cc in Globals.ThisAddIn.Application.ActiveDocument.ContentControls)
            {
                // Only a control whose whole text equals ShortName exactly counts as a use. A
                // difference in case or spacing does not match.
                if (cc.Title == "Abk" && cc.Range.Text == ShortName)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
