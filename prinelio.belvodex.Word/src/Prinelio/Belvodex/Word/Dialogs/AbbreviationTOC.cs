/*
 * Dialog that writes the document's abbreviations into a new rich-text content control and applies
 * a chosen paragraph style to it. On load it reads the abbreviations from the document and fills
 * the style combo box. The Insert button then builds the list from that loaded collection, so Load
 * must run before Insert. One checkbox switches which paragraph styles are offered, and the other
 * decides whether unused abbreviations are included.
 */
using prinelio.belvodex.Word.Classes;
using prinelio.belvodex.Share.Classes;
using System;
using System.Windows.Forms;

namespace prinelio.belvodex.Word.Dialogs
{
    public partial class AbbreviationTOC : Form
    {
        /// <summary>
        /// Filled once in AbbreviationTOC_Load and read by Insert_Click; it stays null until the
        /// form has loaded.
        /// </summary>
        private Abbreviations _abbreviations;
        public AbbreviationTOC()
        {
            InitializeComponent();
        }

        private void Insert_Click(object sender, EventArgs e)
        {
            String paragraphStyle;

            // If the combo box text is empty, the fixed style name below is used instead.
            if (ParagraphStyle.Text == "")
            {
                paragraphStyle = "Abbildungsverzeichnis";
            }
            else 
            {
                paragraphStyle = ParagraphStyle.Text;
            }

            // The control is created in the first paragraph of the current selection, then given a
            // title, emptied and given an empty placeholder text.
            var contentControls = Globals.ThisAddIn.Application.Selection.Paragraphs[1].Range.ContentControls;
            dynamic cc = contentControls.Add(Microsoft.Office.Interop.Word.WdContentControlType.wdContentControlRichText);
            cc.Title = "AbkVerzeichnis";
            cc.Range.Text = "";
            cc.SetPlaceholderText(null, null, "");

            bool showAll;
            // The current ShowAll setting is kept here and put back once the entries are written.
            showAll=Globals.ThisAddIn.Application.ActiveWindow.ActivePane.View.ShowAll;
            Globals.ThisAddIn.Application.ActiveWindow.ActivePane.View.ShowAll = true;

            // firstEntry counts written entries, not visited ones. A skipped unused entry never
            // reaches the increment, so only the first written entry has no leading newline. With
            // A used, B unused, C used and the box unchecked, the text is A, a newline, then C.
            int firstEntry;
            firstEntry = 1;
            foreach (Abbreviation abbreviation in _abbreviations)
            {
                if (WithUnusedAbbreviations.Checked == true)
                {
                    if (firstEntry == 1) { cc.Range.Text += abbreviation.ShortAndLongName; } else { cc.Range.Text += "\n" + abbreviation.ShortAndLongName; }
                }
                else 
                {
                    if (!abbreviation.IsUsed()) { continue; }
                    if (firstEntry == 1)
                    {
                        cc.Range.Text += abbreviation.ShortAndLongName;
                    }
                    else
                    { 
                        cc.Range.Text += "\n" + abbreviation.ShortAndLongName;
                    }
                }
                firstEntry++;
            }
            
            Globals.ThisAddIn.Application.ActiveWindow.ActivePane.View.ShowAll = showAll;

            cc.Range.Style = paragraphStyle;
            RibbonHandler.FormatAbbreviation(cc);
        }

        private void OnlyTemplateFormats_CheckedChanged(object sender, EventArgs e)
        {
            RefreshView(OnlyTemplateFormats.Checked);
        }

        private void RefreshView(bool onlyTemplateFormats)
        {
            ParagraphStyle.Items.Clear();
            foreach (Microsoft.Office.Interop.Word.Style s in Globals.ThisAddIn.Application.ActiveDocument.Styles)
            {
                if (s.Type == Microsoft.Office.Interop.Word.WdStyleType.wdStyleTypeParagraph)
                {
                    // A style is added when BuiltIn differs from the flag. Unchecked therefore
                    // lists only built-in paragraph styles, and checked lists only non-built-in
                    // ones.
                    if (s.BuiltIn != onlyTemplateFormats)
                    {
                        ParagraphStyle.Items.Add(s.NameLocal);
                    }
                }
            }
        }

        private void AbbreviationTOC_Load(object sender, EventArgs e)
        {
            this.Icon = IconCrawler.GetIconByName("prinelioIco32");
            _abbreviations = new Abbreviations();
            _abbreviations.LoadFromDocument();
            RefreshView(false);
        }
    }
}
