/*
 * Lets the user edit two abbreviation lists side by side: the one stored in the active Word
 * document and a master list kept in an XML file whose path is read from the registry. On load
 * both lists are filled, and RefreshView redraws both list views from them; each edit handler
 * changes the in-memory lists and then calls RefreshView again. The copy and delete buttons work
 * out which list to act on only from the copy button's caption, which the two selection handlers
 * switch between "Kopieren ->" (master to document) and "Kopieren <-" (document to master). The
 * ActiveMaster label's text is the current master path read by Save and the double-click handler.
 * Lists are written back only in Save_Click, except that NewMaster_Click creates its empty file at
 * once.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using prinelio.belvodex;
using prinelio.belvodex.Share.Classes;
using prinelio.belvodex.Share.Data;
using prinelio.belvodex.Word.Classes;
using prinelio.belvodex.Word.UI;

namespace prinelio.belvodex.Word.Dialogs
{
    public partial class AbbreviationManager : Form
    {
        /// <summary>
        /// Both lists are created in AbbreviationManager_Load, so every handler below assumes the
        /// form has loaded first.
        /// </summary>
        private Abbreviations AbbreviationsInDocument;
        private Abbreviations AbbreviationsInMaster;

        public AbbreviationManager()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds both list views from scratch, so row order follows the order of the in-memory
        /// lists and any selection is lost.
        /// </summary>
        private void RefreshView()
        {
            this.MasterView.Items.Clear();
            foreach (Abbreviation MasterAbbr in this.AbbreviationsInMaster)
            {
                var ViewItem = new ListViewItem(new string[] { MasterAbbr.ShortName, MasterAbbr.LongName });
                this.MasterView.Items.Add(ViewItem);
            }

            this.DocumentView.Items.Clear();
            // The pane's ShowAll setting is saved, forced on while IsUsed is checked for each
            // document entry, and restored at the end.
            var ShowAll = Globals.ThisAddIn.Application.ActiveWindow.ActivePane.View.ShowAll;
            Globals.ThisAddIn.Application.ActiveWindow.ActivePane.View.ShowAll = true;

            foreach (Abbreviation DocumentAbbr in this.AbbreviationsInDocument)
            {
                string IsUsed = "";
                if (DocumentAbbr.IsUsed())
                {
                    IsUsed = "✓"; //Symbol für Häkchen
                }

                // Document rows have three columns (used mark, short, long), master rows two,
                // which is why the handlers read SubItems[1]/[2] here but [0]/[1] for the master.
                var ViewItem = new ListViewItem(new string[] { IsUsed, DocumentAbbr.ShortName, DocumentAbbr.LongName });
                this.DocumentView.Items.Add(ViewItem);
            }

            Globals.ThisAddIn.Application.ActiveWindow.ActivePane.View.ShowAll = ShowAll;
        }

        private void InsertItem_Click(object sender, EventArgs e)
        {
            Abbreviation NewItem = new Abbreviation();
            NewItem.ShortName = this.ShortNameEntry.Text;
            NewItem.LongName = this.LongNameEntry.Text;
            // The same Abbreviation object goes into both lists when the checkbox is set.
            this.AbbreviationsInDocument.AddItem(NewItem);
            if (this.AlwaysUpdateMaster.Checked)
            {
                this.AbbreviationsInMaster.AddItem(NewItem);
            }
            RefreshView();
            NewItem = null;
            this.ShortNameEntry.Text = "";
            this.LongNameEntry.Text = "";
        }

        private void AbbreviationManager_Load(object sender, EventArgs e)
        {
            this.Icon = IconCrawler.GetIconByName("prinelioIco32");

            //Initialise Abbreviations
            this.AbbreviationsInDocument = new Abbreviations();
            this.AbbreviationsInMaster = new Abbreviations();

            //Collect Abbreviations in Document
            this.AbbreviationsInDocument.LoadFromDocument();

            //Open Master kept in Registry
            FileInfo MasterFile = new FileInfo(Registry.GetAbbreviationMasterfile());
            // The label shows the path even when the file does not exist yet; Save later writes to
            // this path.
            this.ActiveMaster.Text = MasterFile.FullName;
            if (MasterFile.Exists)
            {
                this.AbbreviationsInMaster.Import(MasterFile.FullName);
            }

            RefreshView();
        }

        private void RemoveItem_Click(object sender, EventArgs e)
        {
            // A caption of "Kopieren <-" means a document row was selected last, so the document
            // entry is removed, and also the master entry if the checkbox is ticked.
            if(this.CopyItem.Text == "Kopieren <-" && this.DocumentView.SelectedItems.Count>0)
            {
                Abbreviation RemoveAbbreviation = new Abbreviation();
                RemoveAbbreviation.ShortName = this.DocumentView.SelectedItems[0].SubItems[1].Text;
                RemoveAbbreviation.LongName = this.DocumentView.SelectedItems[0].SubItems[2].Text;
                this.AbbreviationsInDocument.RemoveItem(RemoveAbbreviation);
                if (this.AlwaysUpdateMaster.Checked)
                {
                    this.AbbreviationsInMaster.RemoveItem(RemoveAbbreviation);
                }
            }

            // A caption of "Kopieren ->" means a master row was selected last; only the master
            // list is changed, whatever the checkbox says.
            if (this.CopyItem.Text == "Kopieren ->" && this.MasterView.SelectedItems.Count > 0)
            {
                Abbreviation RemoveAbbreviation = new Abbreviation();
                RemoveAbbreviation.ShortName = this.MasterView.SelectedItems[0].SubItems[0].Text;
                RemoveAbbreviation.LongName = this.MasterView.SelectedItems[0].SubItems[1].Text;
                this.AbbreviationsInMaster.RemoveItem(RemoveAbbreviation);
            }

            RefreshView();
        }

        /// <summary>
        /// The entry is rebuilt from the selected row's text and added to the list opposite the one
        /// it came from.
        /// </summary>
        private void CopyItem_Click(object sender, EventArgs e)
        {
            if (this.CopyItem.Text == "Kopieren <-" && this.DocumentView.SelectedItems.Count > 0)
            {
                Abbreviation CopyAbbreviation = new Abbreviation();
                CopyAbbreviation.ShortName = this.DocumentView.SelectedItems[0].SubItems[1].Text;
                CopyAbbreviation.LongName = this.DocumentView.SelectedItems[0].SubItems[2].Text;
                this.AbbreviationsInMaster.AddItem(CopyAbbreviation);
            }

            if (this.CopyItem.Text == "Kopieren ->" && this.MasterView.SelectedItems.Count > 0)
            {
                Abbreviation CopyAbbreviation = new Abbreviation();
                CopyAbbreviation.ShortName = this.MasterView.SelectedItems[0].SubItems[0].Text;
                CopyAbbreviation.LongName = this.MasterView.SelectedItems[0].SubItems[1].Text;
                this.AbbreviationsInDocument.AddItem(CopyAbbreviation);
            }

            RefreshView();
        }

        private void Save_Click(object sender, EventArgs e)
        {
            // An empty document list removes the stored list from the document instead of storing
            // an empty one.
            if (this.AbbreviationsInDocument.Count > 0)
            {
                this.AbbreviationsInDocument.StoreInDocument();
            }
            else
            {
                this.AbbreviationsInDocument.RemoveFromDocument();
            }
            // An emptied master is still exported if its file exists, so deletions reach the disk;
            // an empty list with no file writes nothing and leaves the registry untouched.
            if (this.AbbreviationsInMaster.Count > 0 || File.Exists(this.ActiveMaster.Text))
            {
                this.AbbreviationsInMaster.Export(this.ActiveMaster.Text);
                Registry.SetAbbreviationMasterfile(this.ActiveMaster.Text);
            }
            // Makes the ribbon rebuild the abbreviation drop-down so it picks up the saved lists.
            Ribbon.InvalidateControl("AbbreviationDropDown");
        }

        private void InsertSymbol_Click(object sender, EventArgs e)
        {
            dynamic symbol = Globals.ThisAddIn.Application.Dialogs[WdWordDialog.wdDialogInsertSymbol];
            // A result of -1 is the dialog's OK/insert button; any other result leaves the entry
            // unchanged.
            if (symbol.Display() == -1)
            {
                decimal code = Convert.ToDecimal(symbol.CharNum);
                // A negative CharNum is wrapped into the 16-bit range, e.g. -1 becomes 65535,
                // before it is cast to ushort.
                if (code < 0)
                {
                    code = 65536 + code;
                }
                ushort n = (ushort) code;
                this.ShortNameEntry.Text += char.ConvertFromUtf32(n);
            }
        }

        private void DocumentView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (this.DocumentView.SelectedItems.Count > 0)
            {
                this.CopyItem.Text = "Kopieren <-";
                this.ShortNameEntry.Text = this.DocumentView.SelectedItems[0].SubItems[1].Text;
                this.LongNameEntry.Text = this.DocumentView.SelectedItems[0].SubItems[2].Text;
                // An entry marked as used by RefreshView cannot be deleted, so the delete button
                // is disabled for it.
                if(this.DocumentView.SelectedItems[0].SubItems[0].Text=="✓") //Wenn in Benutzung, kann nicht gelöscht werden
                {
                    this.RemoveItem.Enabled = false;
                }
                else
                {
                    this.RemoveItem.Enabled = true;
                }
            }
            else
            {
                // Also runs when a row is deselected, since ItemSelectionChanged fires for both.
                this.ShortNameEntry.Text = "";
                this.LongNameEntry.Text = "";
            }
        }

        private void MasterView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Selecting in the master list clears the entry boxes and re-enables delete, since
            // master entries have no used mark.
            this.ShortNameEntry.Text = "";
            this.LongNameEntry.Text = "";
            this.CopyItem.Text = "Kopieren ->";
            this.RemoveItem.Enabled = true;
        }

        private void ImportMaster_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog OFD = new OpenFileDialog())
            {
                OFD.Title = "Abkürzungsliste wählen";
                OFD.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) +@"\imaginado"; 
                OFD.Filter = "Abkürzungsliste (*.xml)|*.xml";
                if (OFD.ShowDialog()==DialogResult.OK)
                {
                    this.AbbreviationsInMaster.Import(OFD.FileName);
                    this.ActiveMaster.Text = OFD.FileName;
                    RefreshView();
                }
            }
        }

        private void NewMaster_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog SFD = new SaveFileDialog())
            {
                SFD.Title = "Abkürzungsliste speichern";
                SFD.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\imaginado";
                SFD.Filter = "Abkürzungsliste (*.xml)|*.xml";
                if (SFD.ShowDialog() == DialogResult.OK)
                {
                    this.ActiveMaster.Text = SFD.FileName;
                    StreamWriter NewFile = new StreamWriter(SFD.FileName);
                    // Writes an XML file holding an empty ArrayOfAbbreviation root, so the new
                    // file holds an empty list.
                    NewFile.WriteLine("<?xml version=\"1.0\" encoding=\"utf-16\"?><ArrayOfAbbreviation />");
                    NewFile.Close();
                    // The in-memory master is emptied to match the new file; the previous list is
                    // not saved.
                    this.AbbreviationsInMaster.RemoveAllItems();
                    RefreshView();
                }
            }
        }

        private void ActiveMaster_DoubleClick(object sender, EventArgs e)
        {
            FileInfo MasterFile = new FileInfo(this.ActiveMaster.Text);
            // Opens the folder holding the current master file through the shell.
            System.Diagnostics.Process.Start(MasterFile.DirectoryName);
        }
    }
}
