/*
 * Backs up the active Word document to a chosen folder and file name. Initialise wraps the active
 * document and seeds Folder and FileName from it, and GetFolder lets the user pick another folder.
 * The backup command is enabled only when both parts are set and no file exists yet at the
 * combined path. BackupDocument saves the original, builds a new document from its file and saves
 * it to the target. It then optionally embeds linked pictures and charts and exports a PDF, and
 * finally closes the copy with saving.
 */
using Prinelio.Belvodex.Windows;
using Prinelio.Belvodex.Word.Models;
using prinelio.belvodex.Word.Classes;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Windows.Input;
using prinelio.belvodex.Word;

namespace Prinelio.Belvodex.Word.ViewModels
{
    public class BackupDocumentViewModel : ViewModelBase
    {
        public BackupDocumentViewModel()
        {
            // In a process named devenv, which is Visual Studio, no Word object is touched, so
            // originalDocument stays null and the commands are never wired.
            if (Process.GetCurrentProcess().ProcessName != "devenv")
            {
                Initialise();
                WireCommands();
            }
        }

        public string Folder { get; set; }
        public string FileName { get; set; }
        /// <summary>
        /// Joins the two parts with one backslash, so Folder "D:\Work" and FileName "a.docx" give
        /// "D:\Work\a.docx".
        /// </summary>
        private string fullname { get { return Folder + '\\' + FileName; } }
        public bool EmbedPictures { get; set; }
        public bool EmbedCharts { get; set; }
        public bool CreatePdf { get; set; }
        public string EmbedPicturesText { get { return $"Bilder einbetten ({PictureCount})"; } }
        public string EmbedChartsText { get 
            
            {  return $"Diagramme einbetten ({ChartCount})" ; }
        }
        
        /// <summary>
        /// A count below zero is reported as 0, and the count method runs twice on each read.
        /// </summary>
        public int PictureCount { get { return originalDocument.CountLinkedPictures() > 0 ? originalDocument.CountLinkedPictures() : 0; } }
        public int ChartCount { get { return originalDocument.CountLinkedCharts() > 0 ? originalDocument.CountLinkedCharts() : 0; } }
        public int OleCount { get { return originalDocument.CountLinkedOle() > 0 ? originalDocument.CountLinkedOle() : 0; } }

        /// <summary>
        /// Initialise seeds the target from the original document, so the path can start out naming
        /// an existing file. In that case the backup stays disabled until the folder or the name is
        /// changed.
        /// </summary>
        public bool IsBackupPossible(object parameter)
        {
            return
                !String.IsNullOrEmpty(Folder)
                & !String.IsNullOrEmpty(FileName)
                & !File.Exists(fullname);
        }

        public void GetFolder()
        {
            using (FolderDialog fbd = new FolderDialog())
            {
                fbd.Rootfolder = Environment.SpecialFolder.Desktop;

                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    Folder = fbd.SelectedPath;
                    NotifyPropertyChanged("Folder");

                }
            }
        }

        public void BackupDocument()
        {
            // The original is saved first so that the document built from its file holds the
            // current content.
            this.originalDocument.Save();

            // Documents.Add with the original's full name uses that file as the base of a new
            // document. SaveAs then gives the copy its target path before any embedding happens.
            Docu backupDocument = new Docu(Globals.ThisAddIn.Application.Documents.Add(originalDocument.Fullname));
            backupDocument.TemporaryFullname = fullname;
            backupDocument.SaveAs(backupDocument.TemporaryFullname);
           
            if (this.EmbedPictures)
            {
                
                backupDocument.EmbedLinkedPictures();
            }
            if (this.EmbedCharts)
            {
                backupDocument.EmbedLinkedCharts();
            }

            if (this.CreatePdf)
            {
                backupDocument.ExportAsPDF(backupDocument.TemporaryFullname, true);
            }
          

            // Closing with SaveChanges set to true writes the embedding done after SaveAs into the
            // backup file.
            Object SaveChanges = true;
            backupDocument.Close(ref SaveChanges);
        }

        private Docu originalDocument;
        private void Initialise()
        {
            originalDocument = new Docu(Globals.ThisAddIn.Application.ActiveDocument);
            Folder = originalDocument.Path;
            FileName = originalDocument.Name;
        }

        public ICommand GetFolderCommand { get; private set; }
        public ICommand BackupDocumentCommand { get; private set; }

        public void WireCommands()
        {
            GetFolderCommand = new ActionCommand(GetFolder);
            BackupDocumentCommand = new ActionCommand(BackupDocument, IsBackupPossible);
        }
    }
}
