/*
 * Keeps an in-memory list of bibliography master-list files, each with an autoload flag, and shows
 * it in a two-column list view. On load it deserializes the list from a fixed XML file under the
 * user's local application-data folder. Only the Save handler writes changes back to that file.
 * New creates an empty bibliography file and Import adds an existing one, both with autoload off.
 * After each change the view is rebuilt from the list in order, so a row's index equals its list
 * index, which the remove, autoload and activate handlers rely on.
 */
using prinelio.belvodex.Share.Classes;
using prinelio.belvodex.Word.Classes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;
using Word = Microsoft.Office.Interop.Word;

namespace prinelio.belvodex.Word.Dialogs
{
    public partial class BibliographyMasterManager : Form
    {
        /// <summary>
        /// Replaced as a whole when the manager file is loaded; its order must match the list view
        /// rows.
        /// </summary>
        List<BibMasterItem> Masters;

        public BibliographyMasterManager()
        {
            InitializeComponent();
            Masters = new List<BibMasterItem>();
        }

        private void NewList_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Title = "Neue leere Masterliste anlegen";
                saveFileDialog.InitialDirectory = @"C:\";
                saveFileDialog.Filter = "XML-Dateien (*.xml)|*.xml";

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Builds a b:Sources root in the Office Open XML bibliography namespace, with
                    // an empty SelectedStyle attribute and no source entries.
                    XNamespace bib = "http://schemas.openxmlformats.org/officeDocument/2006/bibliography";

                    XElement MasterXML = new XElement(bib + "Sources",
                                            new XAttribute("SelectedStyle", ""),
                                            new XAttribute(XNamespace.Xmlns + "b", bib));

                    // Writes to the chosen path; an existing file there is replaced, and
                    // SaveFileDialog asks before overwriting by default.
                    MasterXML.Save(saveFileDialog.FileName);

                    // Hinzufügen zur lokalen Liste der Bibliotheken
                    BibMasterItem MasterItem = new BibMasterItem(saveFileDialog.FileName, false);

                    Masters.Add(MasterItem);

                    RefreshView();
                }
            }
        }

        /// <summary>
        /// Clears every row and adds one per entry in list order: a check mark or empty text for
        /// autoload, then the file name.
        /// </summary>
        private void RefreshView()
        {
            MasterLists.Items.Clear();

            foreach (BibMasterItem Master in Masters)
            {
                string IsAutoload = "";

                if (Master.AutoLoad)
                {
                    IsAutoload = "✓";
                }

                ListViewItem item = new ListViewItem(new string[] { IsAutoload, Master.FileName });
                MasterLists.Items.Add(item);
            }
        }

        private void BibliographyMasterManager_Load(object sender, EventArgs e)
        {
            this.Icon = IconCrawler.GetIconByName("prinelioIco32");

            FileInfo ManagerFile = new FileInfo(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\imaginado\BibliothekManager.xml");
            // If the file is absent, Masters stays the empty list created in the constructor.
            if (ManagerFile.Exists)
            {

                XmlSerializer ser = new XmlSerializer(typeof(List<BibMasterItem>));
                FileStream stream = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\imaginado\BibliothekManager.xml", FileMode.Open);
                Masters = (List<BibMasterItem>)ser.Deserialize(stream);
                stream.Close();

                RefreshView();
            }
        }

        private void Save_Click(object sender, EventArgs e)
        {
            // Writes when entries exist or a stored file already exists. Removing every entry
            // therefore still overwrites the file with an empty list. An empty list with no file
            // writes nothing.
            if (Masters.Count > 0 || File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\imaginado\BibliothekManager.xml"))
            {
                XmlSerializer ser = new XmlSerializer(typeof(List<BibMasterItem>));
                // FileMode.Create truncates an existing file before the list is serialized into
                // it.
                FileStream stream = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\imaginado\BibliothekManager.xml", FileMode.Create);
                ser.Serialize(stream, Masters);
                stream.Close();
            }

        }

        private void AddList_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Title = "Vorhande Masterliste angeben";
                openFileDialog.InitialDirectory = @"C:\";
                openFileDialog.Filter = "XML-Dateien (*.xml)|*.xml";
                openFileDialog.Multiselect = false;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // No duplicate check is made, so the same path can appear twice.
                    BibMasterItem MasterItem = new BibMasterItem(openFileDialog.FileName, false);
                    Masters.Add(MasterItem);
                    MasterItem = null;
                    RefreshView();
                }
            }
        }

        private void RemoveList_Click(object sender, EventArgs e)
        {
            if (MasterLists.SelectedItems.Count > 0)
            {
                // The selected row's index is used directly as the list index. With no selection
                // nothing is removed, but the view is still rebuilt.
                Masters.RemoveAt(MasterLists.Items.IndexOf(MasterLists.SelectedItems[0]));
            }
            RefreshView();
        }

        private void SetAutoload_Click(object sender, EventArgs e)
        {
            if (MasterLists.SelectedItems.Count > 0)
            {
                // At most one entry keeps autoload: the selected row is set true and all others
                // false. For example, selecting the second of three rows gives false, true, false.
                for (int index = 0; index < Masters.Count; index++)
                {
                    if ((MasterLists.Items.IndexOf(MasterLists.SelectedItems[0]) == index))
                    {
                        Masters[index].AutoLoad = true;
                    }
                    else
                    {
                        Masters[index].AutoLoad = false;
                    }
                }
            }
            RefreshView();
        }

        private void RemoveAutoload_Click(object sender, EventArgs e)
        {
            // Clears the flag on every entry, whether or not a row is selected.
            for (int index = 0; index < Masters.Count; index++)
            {
                Masters[index].AutoLoad = false;
            }
            RefreshView();
        }

        private void ActivateList_Click(object sender, EventArgs e)
        {
            if (MasterLists.SelectedItems.Count > 0)
            {
                FileInfo MasterFile = new FileInfo(Masters[MasterLists.Items.IndexOf(MasterLists.SelectedItems[0])].FileName);
                // Checks that the file exists before loading it; if it is missing, only a message
                // is shown and the list stays unchanged.
                if (MasterFile.Exists)
                {
                    Globals.ThisAddIn.Application.LoadMasterList(MasterFile.FullName);
                }
                else
                {
                    MessageBox.Show("Die Datei konnte nicht geladen werden.");
                }
            }
        }
    }
}
