/*
 * Holds a file name and an auto-load flag for IBibliographyMaster, settable directly or through
 * the two-argument constructor.
 */
namespace Prinelio.Belvodex.Word.Models
{
    public class BibliographyMaster : IBibliographyMaster
    {
        public BibliographyMaster()
        {
        }

        public BibliographyMaster(string fileName, bool autoLoad)
        {
            FileName = fileName;
            AutoLoad = autoLoad;
        }

        public bool AutoLoad { get; set; }
        public string FileName { get; set; }
    }
}
