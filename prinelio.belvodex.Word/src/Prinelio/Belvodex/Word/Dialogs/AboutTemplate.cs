/*
 * Dialog that shows what the active document's attached template supplies: its full path, its
 * non-built-in paragraph, character and table styles with a check mark for those in use, and its
 * building block entries. Everything is read once in AboutTemplate_Load. Paragraph and character
 * use is decided by Docu.IsStyleUsed, and table use by scanning the document's tables. The delete
 * buttons remove the selected paragraph or character styles from the document and then from the
 * list, so the view matches without a reload. The left-aligned tabs are owner-drawn by
 * FormatLibrary_DrawItem.
 */
using prinelio.belvodex.Share.Classes;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace prinelio.belvodex.Word.Dialogs
{
    public partial class AboutTemplate : Form
    {
        public AboutTemplate()
        {
            InitializeComponent();
        }

        private void FormatLibrary_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Get the Graphics object.
            Graphics g = e.Graphics;

            // Get the item from the collection.
            string tabname = FormatLibrary.TabPages[e.Index].Text;

            // Measure the tab text.
            SizeF size = g.MeasureString(tabname, FormatLibrary.Font);

            // Draw string. Center the text vertically.
            int left = e.Bounds.Left + 15;
            // The text starts 15 pixels in from the tab's left edge and is centred vertically:
            // with a 30-pixel-high tab and 15-pixel text, top is Bounds.Top + 7.5.
            float top = e.Bounds.Top + (e.Bounds.Height - size.Height) / 2;
            g.DrawString(tabname, FormatLibrary.Font, Brushes.Black, left, top);
        }

        /// <summary>
        /// Returns true as soon as one table in the active document has a style with the same local
        /// name. With no tables or no match, it returns false.
        /// </summary>
        private Boolean TableStyleIsUsed(Microsoft.Office.Interop.Word.Style style)
        {
            Boolean foundStyle = false;

            foreach (Microsoft.Office.Interop.Word.Table table in Globals.ThisAddIn.Application.ActiveDocument.Tables)
            {
                if (table.Style.NameLocal == style.NameLocal)
                {
                    foundStyle = true;
                    break;
                }
                else
                {
                    foundStyle = false;
                }
            }

            return foundStyle;
        }
        private void AboutTemplate_Load(object sender, EventArgs e)
        {
            this.Icon = IconCrawler.GetIconByName("prinelioIco32");
            TemplateName.Text = Globals.ThisAddIn.Application.ActiveDocument.AttachedTemplate.Fullname;

            // Only non-built-in styles are listed, each sorted into one of the three lists by its
            // type; styles of any other type are skipped.
            foreach (Microsoft.Office.Interop.Word.Style s in Globals.ThisAddIn.Application.ActiveDocument.Styles)
            {
                if (s.BuiltIn == false && s.Type == Microsoft.Office.Interop.Word.WdStyleType.wdStyleTypeParagraph)
                {
                    String isUsed = "";
                    if (StyleIsUsed(s)) { isUsed = "✓";}
                    ListViewItem item = new ListViewItem(new[] { isUsed, s.NameLocal });
                    ParagraphStyleList.Items.Add(item);
                }
                
                if (s.BuiltIn == false && s.Type == Microsoft.Office.Interop.Word.WdStyleType.wdStyleTypeCharacter)
                {
                    String isUsed = "";
                    if (StyleIsUsed(s)) { isUsed = "✓"; }
                    ListViewItem item = new ListViewItem(new[] { isUsed, s.NameLocal });
                    CharacterStyleList.Items.Add(item);
                }

                if (s.BuiltIn == false && s.Type == Microsoft.Office.Interop.Word.WdStyleType.wdStyleTypeTable)
                {
                    String isUsed = "";
                    if (TableStyleIsUsed(s)) { isUsed = "✓"; }
                    ListViewItem item = new ListViewItem(new[] { isUsed, s.NameLocal });
                    TableStyleList.Items.Add(item);
                }
            }

            Microsoft.Office.Interop.Word.Template template = Globals.ThisAddIn.Application.ActiveDocument.AttachedTemplate;

            // BuildingBlockEntries is indexed from 1, so the loop runs up to and including Count.
            // Each row shows the entry's category name and its own name.
            for(int counter=1;counter<= template.BuildingBlockEntries.Count;counter++) 
            {
                ListViewItem item = new ListViewItem(new[] { 
                    template.BuildingBlockEntries.Item(counter).Type.Name,
                    template.BuildingBlockEntries.Item(counter).Name
                });
                BuildingBlockList.Items.Add(item);
            }
            
        }

        private Boolean StyleIsUsed(Microsoft.Office.Interop.Word.Style style)
        {
            // A new Docu wrapper is built for every style checked.
            return new Classes.Docu(Globals.ThisAddIn.Application.ActiveDocument).IsStyleUsed(style);
        }

        private void RemoveParagraphStyle_Click(object sender, EventArgs e)
        {
            RemoveSelectedStyles(ParagraphStyleList);
        }

        private void RemoveCharacterStyle_Click(object sender, EventArgs e)
        {
            RemoveSelectedStyles(CharacterStyleList);
        }

        /// <summary>
        /// markierte Formatvorlagen aus dem Dokument und der Liste löschen
        /// </summary>
        private void RemoveSelectedStyles(ListView styleList)
        {
            // The selection is copied to a list first, because removing items from the ListView
            // below changes SelectedItems while it is being looped over. Column 1 holds the style
            // name that is passed to RemoveStyles.
            var items = styleList.SelectedItems.Cast<ListViewItem>().ToList();
            new Classes.Docu(Globals.ThisAddIn.Application.ActiveDocument).RemoveStyles(items.Select(item => item.SubItems[1].Text));
            foreach (ListViewItem item in items)
            {
                styleList.Items.Remove(item);
            }
        }
    }
}
