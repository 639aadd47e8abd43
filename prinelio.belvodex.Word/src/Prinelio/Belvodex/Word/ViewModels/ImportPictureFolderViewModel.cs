/*
 * Prepares the import of JPEG pictures from a folder into the active Word document. The
 * constructor sets default options, collects the document's paragraph styles into a filterable
 * view and wires the commands. Setting PictureFolder, directly or through GetFolder, or changing
 * Recursive rescans the folder into picturesInFolders and puts the number found into
 * ImportButtonText. The import command is enabled only while at least one file was found.
 * HideBuiltIn filters built-in styles out of StylesFilterView.
 */
using Prinelio.Belvodex.Windows;
using Prinelio.Belvodex.Word.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Input;
using Microsoft.Office.Interop.Word;
using System.Windows.Data;
using System.Windows.Forms;
using prinelio.belvodex.Word;

namespace Prinelio.Belvodex.Word.ViewModels
{
    partial class ImportPictureFolderViewModel : ViewModelBase
    {
        private readonly Document document;
        private readonly ObservableCollection<Models.Style> styles;
        private bool hideBuiltIn;
        private bool recursive;
        private List<FileInfo> picturesInFolders;
        private string pictureFolder;

        public ImportPictureFolderViewModel()
        {
            // In a devenv process, document, styles and the file list stay null and no commands
            // exist.
            if (Process.GetCurrentProcess().ProcessName != "devenv")
            {
                hideBuiltIn = false;

                EmbedPictures = true;
                EnablePictureTitle = true;
                PictureTitleWord = true;
                UseTitleAsAlternativetext = true;
                ProgressValue = 0;
                ImportButtonText = "Einlesen";

                document = Globals.ThisAddIn.Application.ActiveDocument;

                styles = new ObservableCollection<Models.Style>();
                LoadParagraphStylesFromDocument();

                // The default view wraps the styles collection, so filtering hides entries without
                // removing them.
                StylesFilterView = CollectionViewSource.GetDefaultView(styles);

                picturesInFolders = new List<FileInfo>();
                WireCommands();
            }
         

        }
        public ICollectionView StylesFilterView { get; private set; }

        public Models.Style SelectedStyle { get; set; }
        public bool HideBuiltIn {
            get
            {
                return hideBuiltIn;
            }
            set
            {
                if (hideBuiltIn != value)
                {
                    hideBuiltIn = value;
                    // Assigning Filter makes the view evaluate Contains again for every style,
                    // using the new flag.
                    StylesFilterView.Filter = new Predicate<object>(Contains);
                    NotifyPropertyChanged("StylesFilterView");
                }

            }
        }

        public bool Recursive
        {
            get
            {
                return recursive;
            }
            set
            {
                if (recursive != value)
                {
                    recursive = value;
                    // A rescan needs a folder, so before one is chosen only the flag changes.
                    if (pictureFolder != null)
                    {
                        GetPicturesInFolder();
                    }
                }
                
            }
        }

        public string PictureFolder
        {
            get
            {
                return pictureFolder;
            }
            set
            {
                // Only a different path that names an existing directory is accepted. Anything
                // else, including null, is ignored without a message. Accepting a folder resets
                // progress to 0 and rescans it.
                if (pictureFolder != value & Directory.Exists(value))
                {
                    pictureFolder = value;
                    ProgressValue = 0;
                    NotifyPropertyChanged("ProgressValue");
                    NotifyPropertyChanged("PictureFolder");
                    GetPicturesInFolder();
                }
                
            }
        }
        public bool EmbedPictures { get; set; }
        public bool LinkPictures { get; set; }
        public bool EmbedAndLinkPictures { get; set; }
        public bool EnablePictureTitle { get; set; }
        public bool PictureTitleWord { get; set; }
        public bool PictureTitleCustom { get; set; }
        public bool PictureTitleFilename { get; set; }
        public string CustomPictureTitle { get; set; }
        public bool UseTitleAsAlternativetext { get; set; }

        public int ProgressValue { get; set; }

        private string importButtonText;
        public string ImportButtonText
        {
            get
            {
                return importButtonText;
            }

            private set
            {
                importButtonText = value;
                NotifyPropertyChanged("ImportButtonText");
            }

        }

        public bool Contains(Object element)
        {
            // Hides a style only when it is built in and hideBuiltIn is set. Every element passed
            // in must be a Models.Style.
            return !((element as Models.Style).IsBuiltIn && hideBuiltIn);
        }

        private void LoadParagraphStylesFromDocument()
        {
            foreach (Microsoft.Office.Interop.Word.Style style in document.Styles)
            {
                // Only paragraph styles are listed, each with its local name and its built-in
                // flag.
                if (style.Type == Microsoft.Office.Interop.Word.WdStyleType.wdStyleTypeParagraph)
                {
                    styles.Add(new Models.Style(style.NameLocal, style.BuiltIn));
                }
            }
        }

        public void GetPicturesInFolder()
        {
            // The pattern matches names such as a.jpg and a.jpeg. With Recursive set, subfolders
            // are searched as well.
            string[] files = Recursive ? Directory.GetFiles(PictureFolder, "*.jp*g", SearchOption.AllDirectories) : Directory.GetFiles(PictureFolder, "*.jp*g", SearchOption.TopDirectoryOnly);
            // Each scan replaces the previous result instead of adding to it.
            picturesInFolders.Clear();

            foreach (string file in files)
            {
                picturesInFolders.Add(new FileInfo(file));
            }

            // For example, 12 found files give "12 Bilder einlesen".
            ImportButtonText = $"{picturesInFolders.Count} Bilder einlesen";
            NotifyPropertyChanged("ImportButtonText");
        }

        public void GetFolder()
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    PictureFolder = dlg.SelectedPath;
                }
            }
        }

        public ICommand GetFolderCommand { get; private set; }
        public ICommand ImportPicturesCommand { get; private set; }

        private void WireCommands()
        {
            GetFolderCommand = new ActionCommand(GetFolder);
            // The check uses the last scan, so the button stays disabled until a folder with at
            // least one match has been chosen.
            ImportPicturesCommand = new ActionCommand(ImportPictures, (x) => picturesInFolders.Count > 0);
        }
    }
}
