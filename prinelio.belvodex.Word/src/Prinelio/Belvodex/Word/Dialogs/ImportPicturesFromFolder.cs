/*
 * Dialog that scans a folder for JPEG pictures and hands the chosen options to PictureImporter,
 * which inserts them into the active document. Editing the folder box or switching the subfolder
 * option rescans at once into the pictures field, and the import button uses that list as it
 * stands. The dialog closes once the import finishes.
 */
using prinelio.belvodex.Share.Classes;
using prinelio.belvodex.Word.Classes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace prinelio.belvodex.Word.Dialogs
{
    public partial class ImportPicturesFromFolder : Form
    {
        /// <summary>
        /// Result of the latest scan; it stays empty until an existing folder is entered, so until
        /// then the import button refuses to run.
        /// </summary>
        private List<FileInfo> pictures = new List<FileInfo>();

        public ImportPicturesFromFolder()
        {
            InitializeComponent();
        }

        private void ImportPicturesFromFolder_Load(object sender, EventArgs e)
        {
            this.Icon = IconCrawler.GetIconByName("prinelioIco32");
            RefreshStyles();
        }

        /// <summary>
        /// The list is cleared first so that toggling HideBuiltIn removes or restores the built-in
        /// paragraph styles; since no item is preselected, the importer gets an empty style and
        /// applies none unless one is picked.
        /// </summary>
        private void RefreshStyles()
        {
            ParagraphStyle.Items.Clear();
            foreach (Microsoft.Office.Interop.Word.Style s in Globals.ThisAddIn.Application.ActiveDocument.Styles)
            {
                if (s.Type == Microsoft.Office.Interop.Word.WdStyleType.wdStyleTypeParagraph && !(HideBuiltIn.Checked && s.BuiltIn))
                {
                    ParagraphStyle.Items.Add(s.NameLocal);
                }
            }
        }

        private void HideBuiltIn_CheckedChanged(object sender, EventArgs e)
        {
            RefreshStyles();
        }

        private void GetFolder_Click(object sender, EventArgs e)
        {
            using (FolderDialog folderDialog = new FolderDialog())
            {
                if (folderDialog.ShowDialog() == DialogResult.OK)
                {
                    PictureFolder.Text = folderDialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Bilder im gewählten Verzeichnis zählen
        /// </summary>
        private void RefreshPictures(object sender, EventArgs e)
        {
            // A missing or half-typed folder gives an empty list instead of an exception, because
            // every change to the folder text runs this.
            pictures = Directory.Exists(PictureFolder.Text) ? PictureImporter.FindPictures(PictureFolder.Text, Recursive.Checked) : new List<FileInfo>();
            ImportPictures.Text = pictures.Count > 0 ? $"{pictures.Count} Bilder einlesen" : "Einlesen";
        }

        private void ImportPictures_Click(object sender, EventArgs e)
        {
            if (pictures.Count == 0)
            {
                MessageBox.Show("Im Verzeichnis wurden keine Bilder gefunden.");
                return;
            }
            if (EnablePictureTitle.Checked && PictureTitleCustom.Checked && CustomPictureTitle.Text == "")
            {
                MessageBox.Show("Bitte einen Titel eingeben.");
                return;
            }

            // Embed alone maps to link false and embed true, link alone to the reverse, and
            // embed-and-link leaves both boxes unchecked, so both become true.
            var importer = new PictureImporter
            {
                LinkPictures = !EmbedPictures.Checked,
                EmbedPictures = !LinkPictures.Checked,
                WithTitle = EnablePictureTitle.Checked,
                Title = PictureTitleCustom.Checked ? PictureImporter.TitleSource.Custom
                    : PictureTitleFilename.Checked ? PictureImporter.TitleSource.Filename : PictureImporter.TitleSource.Abbildung,
                CustomTitle = CustomPictureTitle.Text,
                TitleAsAlternativeText = UseTitleAsAlternativetext.Checked,
                ParagraphStyle = ParagraphStyle.Text
            };
            Progress.Maximum = pictures.Count;
            // The callback receives 1 up to the picture count, so with Maximum set to that count
            // the bar ends full, for example at 12 of 12.
            importer.Import(pictures, done => Progress.Value = done);
            Close();
        }
    }
}
