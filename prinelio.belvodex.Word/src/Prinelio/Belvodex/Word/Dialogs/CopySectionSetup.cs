/*
 * Copies page setup values and primary header and footer content from the section where the Word
 * selection starts to other sections of the active document. On load and on refresh, the list box
 * is filled with a label for every other section, and the source section's number is shown above
 * it. When Transfer is clicked, each selected label is parsed back into a section index. The
 * checked properties are then read from the selection's first section and written to that target.
 * The "all" box drives the eight individual option boxes.
 */
using prinelio.belvodex.Share;
using System;
using System.Windows.Forms;
using prinelio.belvodex.Share.Classes;
using Microsoft.Office.Interop.Word;

namespace prinelio.belvodex.Word.Dialogs
{
    public partial class CopySectionSetup : Form
    {        
        public CopySectionSetup()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Sets the window icon, then builds the section list so the dialog opens already showing
        /// the source and the possible targets.
        /// </summary>
        private void CopySectionSetup_Load(object sender, EventArgs e)
        {
            this.Icon = IconCrawler.GetIconByName("prinelioIco32");
            this.RefreshSections();
        }
        /// <summary>
        /// Pushes the state of the "all" box onto all eight option boxes and locks them while it is
        /// checked; unchecking it clears every option and unlocks them, so earlier individual
        /// choices are not restored.
        /// </summary>
        private void WithAllOptions_CheckedChanged(object sender, EventArgs e)
        {
            this.WithHeader.Checked = this.WithAllOptions.Checked;
            this.WithFooter.Checked = this.WithAllOptions.Checked;
            this.WithMargin.Checked = this.WithAllOptions.Checked;
            this.WithOrientation.Checked = this.WithAllOptions.Checked;
            this.WithPaperSize.Checked = this.WithAllOptions.Checked;
            this.WithVerticalAlignment.Checked = this.WithAllOptions.Checked;
            this.WithHeaderDistance.Checked = this.WithAllOptions.Checked;
            this.WithFooterDistance.Checked = this.WithAllOptions.Checked;

            this.WithHeader.Enabled = !this.WithAllOptions.Checked;
            this.WithFooter.Enabled = !this.WithAllOptions.Checked;
            this.WithMargin.Enabled = !this.WithAllOptions.Checked;
            this.WithOrientation.Enabled = !this.WithAllOptions.Checked;
            this.WithPaperSize.Enabled = !this.WithAllOptions.Checked;
            this.WithVerticalAlignment.Enabled = !this.WithAllOptions.Checked;
            this.WithHeaderDistance.Enabled = !this.WithAllOptions.Checked;
            this.WithFooterDistance.Enabled = !this.WithAllOptions.Checked;
        }
        private void RefreshSections()
        {
            // iterate through document sections and add all sections to listbox excluding the selected section
            this.Sections.Items.Clear();
            // Word collections are 1-based, so i runs from 1 to Count inclusive; in a document
            // with 4 sections where the selection starts in section 2, the list gets Abschnitt 1,
            // 3 and 4 and the label reads Quelle: Abschnitt 2.
            for (int i = 1; i < Globals.ThisAddIn.Application.ActiveDocument.Sections.Count + 1; i++)
            {
                if (Globals.ThisAddIn.Application.Selection.Sections[1].Index != i)
                {
                    this.Sections.Items.Add("Abschnitt " + i);
                }
                else
                {
                    this.SectionSource.Text = "Quelle: Abschnitt " + i;
                }
            }            
        }        
        /// <summary>
        /// Re-reads the document and the selection, so the user can move the cursor to another
        /// source section without reopening the dialog.
        /// </summary>
        private void Refresh_Click(object sender, EventArgs e)
        {
            this.RefreshSections();
        }
        private void Transfer_Click(object sender, EventArgs e)
        {
            Microsoft.Office.Interop.Word.Application App = Globals.ThisAddIn.Application;
            // Screen updating is turned off during the edits and turned back on after the try
            // block, which also runs after an exception has been shown.
            App.ScreenUpdating = false;
            Document ActiveDoc = App.ActiveDocument;
            // The source is whatever section the selection starts in at click time, which may
            // differ from the one shown when the list was last filled.
            Selection Selection = App.Selection;


            int sectionNumber = 0;

            try
            {                
                foreach (var selectedSection in this.Sections.SelectedItems)
                {
                    // The section index is recovered from the list text, so this prefix must match
                    // the one written by RefreshSections; "Abschnitt 3" yields 3.
                    sectionNumber = Convert.ToInt32(this.Sections.GetItemText(selectedSection).Substring("Abschnitt ".Length));

                    if (this.WithMargin.Checked == true)
                    {
                        ActiveDoc.Sections[sectionNumber].PageSetup.TopMargin = Selection.Sections[1].PageSetup.TopMargin;
                        ActiveDoc.Sections[sectionNumber].PageSetup.BottomMargin = Selection.Sections[1].PageSetup.BottomMargin;
                        ActiveDoc.Sections[sectionNumber].PageSetup.LeftMargin = Selection.Sections[1].PageSetup.LeftMargin;
                        ActiveDoc.Sections[sectionNumber].PageSetup.RightMargin = Selection.Sections[1].PageSetup.RightMargin;
                    }

                    if (this.WithPaperSize.Checked == true)
                    {
                        ActiveDoc.Sections[sectionNumber].PageSetup.PaperSize = Selection.Sections[1].PageSetup.PaperSize;
                    }
                    
                    if (this.WithOrientation.Checked == true)
                    {
                        ActiveDoc.Sections[sectionNumber].PageSetup.Orientation = Selection.Sections[1].PageSetup.Orientation;
                    }

                    if (this.WithVerticalAlignment.Checked == true)
                    {
                        ActiveDoc.Sections[sectionNumber].PageSetup.VerticalAlignment = Selection.Sections[1].PageSetup.VerticalAlignment;
                    }

                    if (this.WithHeaderDistance.Checked == true)
                    {
                        ActiveDoc.Sections[sectionNumber].PageSetup.HeaderDistance = Selection.Sections[1].PageSetup.HeaderDistance;
                    }

                    if (this.WithFooterDistance.Checked == true)
                    {
                        ActiveDoc.Sections[sectionNumber].PageSetup.FooterDistance = Selection.Sections[1].PageSetup.FooterDistance;
                    }

                    if (this.WithHeader.Checked == true)
                    {
                        // Copy and Paste go through the system clipboard, replacing whatever the
                        // user had there, and the paste overwrites the target's primary header.
                        Selection.Sections[1].Headers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Copy();
                        ActiveDoc.Sections[sectionNumber].Headers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Paste();

                        // delete inserted empty paragraph
                        int paragraphsCount = Selection.Sections[1].Headers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Paragraphs.Count + 1;
                        object MissingItem = Type.Missing;
                        // The paragraph just past the source paragraph count is removed from the
                        // target; with a two-paragraph source header, paragraph 3 of the target
                        // header is deleted.
                        ActiveDoc.Sections[sectionNumber].Headers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Paragraphs[paragraphsCount].Range.Delete(ref MissingItem, ref MissingItem);
                    }
                    
                    if (this.WithFooter.Checked == true)
                    {
                        Selection.Sections[1].Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Copy();
                        ActiveDoc.Sections[sectionNumber].Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Paste();

                        // delete inserted empty paragraph
                        int paragraphsCount = Selection.Sections[1].Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Paragraphs.Count + 1;
                        object MissingItem = Type.Missing;
                        // Same removal for the footer, indexed by the source footer's paragraph
                        // count plus one.
                        ActiveDoc.Sections[sectionNumber].Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Paragraphs[paragraphsCount].Range.Delete(ref MissingItem, ref MissingItem);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure ends the loop, so targets processed before it keep their changes and
                // later selected sections are left untouched.
                MessageBox.Show(ex.Message);
            }

            App.ScreenUpdating = true;
        }
    }
}
