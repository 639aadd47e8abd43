/*
 * File filter choices numbered 1 to 7, from plain text to XML only.
 */
namespace Prinelio.Belvodex.Word.Enums
{
    public enum Filtertype
    {
        TxtOnly = 1,
        CsvOnly = 2,
        LogOnly = 3,
        TextAll = 4,
        Images = 5,
        DOTXonly = 6,
        XmlOnly = 7
    }
}
