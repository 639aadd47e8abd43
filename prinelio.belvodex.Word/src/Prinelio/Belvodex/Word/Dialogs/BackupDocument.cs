/*
 * Collects a target folder, a file name and four options, then writes a copy of the active Word
 * document. On load it wraps the active document in a Docu. It appends the linked picture, chart
 * and OLE counts to the checkbox labels and fills the folder and name from the original. On OK it
 * rejects a target equal to the original, ignoring case. Otherwise it saves the original, creates
 * a new document based on the original's full name and saves that under the new path. It then
 * applies only the chosen embedding steps and the optional PDF export to the copy, and closes it
 * with saving.
 */
using Microsoft.Office.Interop.Word;
using System;
using System.Drawing;
using System.Windows.Forms;
using prinelio.belvodex.Word.Classes;
using prinelio.belvodex.Share.Classes;

namespace prinelio.belvodex.Word.Dialogs
{
    public partial class BackupDocument : Form
    {
        /// <summary>
        /// Set in BackupDocument_Load and read by OK_Click, so Load must run before OK is handled.
        /// </summary>
        Docu originalDocument;

        public BackupDocument()
        {
            InitializeComponent();
        }

        private void GetFolder_Click(object sender, EventArgs e)
        {
            FolderDialog folderDialog = new FolderDialog();

            folderDialog.Rootfolder = Environment.SpecialFolder.Desktop;
            // The folder text changes only when the dialog returns OK; cancelling keeps the
            // earlier value.
            if (folderDialog.ShowDialog() == DialogResult.OK)
            {
                NewFileFolder.Text = folderDialog.SelectedPath;
            }
        }

        private void BackupDocument_Load(object sender, EventArgs e)
        {
            this.Icon = IconCrawler.GetIconByName("prinelioIco32");
            // Captures the document that is active when the dialog loads; OK_Click works on this
            // wrapper even if another document becomes active later.
            originalDocument = new Docu(Globals.ThisAddIn.Application.ActiveDocument);

            // Each label keeps its designer text and gains the count, for example "Bilder
            // einbetten (3)" when the count is 3.
            EmbedPictures.Text += " (" + originalDocument.CountLinkedPictures().ToString() + ")";
            EmbedCharts.Text += " (" + originalDocument.CountLinkedCharts().ToString() + ")";
            EmbedOle.Text += " (" + originalDocument.CountLinkedOle().ToString() + ")";

            // The fields start equal to the original, so the user must change at least one of them
            // before OK accepts the copy.
            NewFileFolder.Text = originalDocument.Path;
            NewFileName.Text = originalDocument.Name;
        }

        private void OK_Click(object sender, EventArgs e)
        {
            // Die Kopie darf nicht auf dem geöffneten Original gespeichert werden
            if (String.Equals(NewFileFolder.Text, originalDocument.Path, StringComparison.OrdinalIgnoreCase) && String.Equals(NewFileName.Text, originalDocument.Name, StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show("Bitte einen anderen Namen oder Ordner für die Kopie wählen.");
                return;
            }

            // Speichern des übergebenen Dokuments, respektive der letzten Version
            originalDocument.Save();

            // Erstellung einer Kopie durch Neuanlage und Speichern unter neuem Namen
            Docu newDocument = new Docu(Globals.ThisAddIn.Application.Documents.Add(originalDocument.Fullname, Type.Missing, Type.Missing, Type.Missing));
            // Joins folder and name with a backslash, for example "C:\Docs" and "Kopie.docx" give
            // "C:\Docs\Kopie.docx"; the stored value is reused for the PDF export.
            newDocument.TemporaryFullname = NewFileFolder.Text + "\\" + NewFileName.Text;
            newDocument.SaveAs(newDocument.TemporaryFullname);

            // Bilder einbetten (nur in der Kopie)
            if (EmbedPictures.Checked)
            {
                newDocument.EmbedLinkedPictures();
            }

            // Diagramme einbetten (nur in der Kopie)
            if (EmbedCharts.Checked)
            {
                newDocument.EmbedLinkedCharts();
            }

            // OLE-Objekte einbetten (nur in der Kopie)
            if (EmbedOle.Checked)
            {
                newDocument.EmbedLinkedOle();
            }

            // PDF erzeugen (nur aus der Kopie)
            if (CreatePDF.Checked)
            {
                // Runs after the embedding steps, so the export works from the copy including
                // anything embedded above.
                newDocument.ExportAsPDF(newDocument.TemporaryFullname, true);
            }

            // Kopie schließen
            object saveChanges = true;
            // saveChanges is true so that embeddings made after SaveAs are written into the copy's
            // file when it closes.
            newDocument.Close(ref saveChanges);
        }
    }
}
