/*
 * Contract for a bibliography master: its file name and whether it loads automatically.
 */
namespace Prinelio.Belvodex.Word.Models
{
    public interface IBibliographyMaster
    {
        bool AutoLoad { get; set; }
        string FileName { get; set; }
    }
}
