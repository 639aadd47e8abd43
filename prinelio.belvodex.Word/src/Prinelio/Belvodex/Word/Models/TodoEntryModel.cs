using Microsoft.Office.Interop.Word;

namespace Prinelio.Belvodex.Word.Models
{
    public class TodoEntryModel
    {
        public TodoEntryModel(Paragraph paragraph)
        {
            Paragraph = paragraph;
            Text = paragraph.Range.Text.Substring("// TODO".Length).Trim();
        }

        public Paragraph Paragraph { get; }
        public string Text { get; }
    }
}
