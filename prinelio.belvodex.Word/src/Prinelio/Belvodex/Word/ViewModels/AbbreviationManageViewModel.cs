/*
 * Backs a view that manages two abbreviation lists: the one stored in the current Word document
 * and the one in a master XML file whose path is read from the registry. The constructor loads
 * both lists, marks which document entries are in use, then wires commands whose guards decide
 * when each action is enabled. Creating, copying and removing change only the in-memory
 * collections. Nothing reaches the document or the master file until StoreAbbreviations runs.
 * Picking or creating a master file through the dialogs replaces the master list and raises change
 * notifications for it and for the derived file name.
 */
namespace Prinelio.Belvodex.Word.ViewModels
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Windows.Input;
    using Prinelio.Belvodex.Data;
    using Prinelio.Belvodex.Windows;
    using Prinelio.Belvodex.Word.Models;
    using Prinelio.Belvodex.Word.Processors;
    using Microsoft.Win32;
    using prinelio.belvodex.Word;

    #endregion

    public class AbbreviationManageViewModel : ViewModelBase
    {
        private readonly AbbreviationProcessor abbreviationProcessor;
        /// <summary>
        /// Path of the master XML file. It may be null or empty when none is configured, which
        /// MasterFileName and OpenMasterFileLocation check for.
        /// </summary>
        private string masterFile;

        #region Constructors

        public AbbreviationManageViewModel()
        {
            // When the process is named devenv (the Visual Studio designer), all loading is
            // skipped so the designer can build the view model without Word; the collections and
            // commands then stay null.
            if (Process.GetCurrentProcess().ProcessName == "devenv") return;

            this.abbreviationProcessor = new AbbreviationProcessor();
            this.masterFile = GetMasterFile();
            this.DocumentAbbreviations = this.abbreviationProcessor.LoadFromDocument();

            foreach (var item in this.DocumentAbbreviations)
            {
                // Usage flags are computed only here, for the entries loaded from the document.
                // IsAbbreviationRemovable relies on IsUsed to block removing entries the document
                // still uses.
                item.CheckUsage();
            }

            // Must run after MasterFile is assigned above, because the import reads that path.
            this.MasterAbbreviations = this.ImportFromMasterfile();

            // Runs last so that every command exists once the lists it guards on are loaded.
            WireCommands();
        }

        #endregion

        #region Properties

        public ObservableCollection<Abbreviation> DocumentAbbreviations { get; set; }

        public ObservableCollection<Abbreviation> MasterAbbreviations { get; set; }

        public Abbreviation SelectedDocumentAbbreviation { get; set; }

        public Abbreviation SelectedMasterAbbreviation { get; set; }

        public string ShortName { get; set; }

        public string LongName { get; set; }

        /// <summary>
        /// The setter raises no change notification, so callers that change it notify MasterFile
        /// and MasterFileName themselves.
        /// </summary>
        public string MasterFile
        {
            get
            {
                return this.masterFile;
            }
            set
            {
                this.masterFile = value;
            }
        }

        public string MasterFileName
        {
            get
            {
                if (string.IsNullOrEmpty(this.MasterFile))
                    return string.Empty;

                // For example, a path such as C:\Lists\terms.xml yields "terms".
                return Path.GetFileNameWithoutExtension(this.MasterFile);
            }
        }

        public bool AutoUpdateMaster { get; set; }

        #endregion

        #region Methods

        private string GetMasterFile()
        {
            return prinelio.belvodex.Share.Data.Registry.GetAbbreviationMasterfile();
        }

        private ObservableCollection<Abbreviation> ImportFromMasterfile()
        {
            // File.Exists is also false for a null or empty path, so a missing configuration gives
            // an empty list instead of an import attempt.
            if (!File.Exists(this.MasterFile))
            {
                return new ObservableCollection<Abbreviation>();
            }

            return this.abbreviationProcessor.ImportFromFileSystem(this.MasterFile);
        }

        /// <summary>
        /// Expects ShortName and LongName to have passed IsAbbreviationCreatable. When
        /// AutoUpdateMaster is set, the same Abbreviation instance is added to both lists, so later
        /// edits to it show in both.
        /// </summary>
        public void CreateAbbreviation()
        {
            var newAbbreviation = new Abbreviation(this.ShortName, this.LongName);

            this.DocumentAbbreviations.Add(newAbbreviation);

            base.NotifyPropertyChanged("DocumentAbbreviations");

            if (this.AutoUpdateMaster)
            {
                this.MasterAbbreviations.Add(newAbbreviation);
                base.NotifyPropertyChanged("MasterAbbreviations");
            }

            // Clears the input fields for the next entry. This also makes IsAbbreviationCreatable
            // false until both fields are filled again.
            this.ShortName = string.Empty;
            this.LongName = string.Empty;

            base.NotifyPropertyChanged("ShortName");
            base.NotifyPropertyChanged("LongName");
        }

        public void StoreAbbreviations()
        {
            // An empty document list removes the stored abbreviations from the document instead of
            // storing an empty list.
            if (this.DocumentAbbreviations.Any())
            {
                this.abbreviationProcessor.StoreInDocument(this.DocumentAbbreviations);
            }
            else
            {
                this.abbreviationProcessor.RemoveFromDocument();
            }

            // Writes the master list when it has entries, or when the file already exists, so
            // emptying the list also empties the file. With no entries and no file, no file is
            // created.
            if (this.MasterAbbreviations.Any() || File.Exists(this.MasterFile))
            {
                this.abbreviationProcessor.ExportToFileSystem(this.MasterAbbreviations, this.MasterFile);
            }
        }

        public void CreateNewMasterFile()
        {
            using (var saveFileDialog = new System.Windows.Forms.SaveFileDialog())
            {
                saveFileDialog.Title = "Abkürzungsliste speichern";
                // Starts the dialog in a fixed subfolder of the user's local application data
                // folder.
                saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\imaginado";
                saveFileDialog.Filter = "Abkürzungsliste (*.xml)|*.xml";

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    this.MasterFile = saveFileDialog.FileName;

                    var sw = new StreamWriter(this.MasterFile);
                    // Seeds the file with an empty ArrayOfAbbreviation root, the root name
                    // XmlSerializer uses for a collection of Abbreviation, so a fresh file holds a
                    // list with no entries.
                    sw.WriteLine(@"<?xml version=""1.0"" encoding=""utf-16""?><ArrayOfAbbreviation />");
                    sw.Close();

                    // The existing collection instance is kept and emptied, because the new file
                    // has no entries yet.
                    this.MasterAbbreviations.Clear();

                    base.NotifyPropertyChanged("MasterAbbreviations");
                    base.NotifyPropertyChanged("MasterFile");
                    base.NotifyPropertyChanged("MasterFileName");
                }
            }
        }

        public void ImportExistingMasterFile()
        {
            using (var openFileDialog = new System.Windows.Forms.OpenFileDialog())
            {
                openFileDialog.Title = "Abkürzungsliste wählen";
                openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\imaginado";
                openFileDialog.Filter = "Abkürzungsliste (*.xml)|*.xml";

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    this.MasterFile = openFileDialog.FileName;

                    // Replaces the collection instance rather than filling the old one, so the
                    // notification below is what lets bindings pick up the new list.
                    this.MasterAbbreviations = this.abbreviationProcessor.ImportFromFileSystem(this.MasterFile);

                    base.NotifyPropertyChanged("MasterAbbreviations");
                    base.NotifyPropertyChanged("MasterFile");
                    base.NotifyPropertyChanged("MasterFileName");
                }
            }
        }

        public void InsertSymbolToShortName()
        {
            // Declared dynamic because Word dialog members such as Display and CharNum are reached
            // by late binding.
            dynamic symbolDialog = Globals.ThisAddIn.Application.Dialogs[Microsoft.Office.Interop.Word.WdWordDialog.wdDialogInsertSymbol];

            // -1 is the value Word's built-in dialogs return when closed with OK; any other result
            // leaves ShortName unchanged.
            if (symbolDialog.Display() == -1)
            {
                // returns a decimal 
                var charVal = (decimal)Convert.ToDecimal(symbolDialog.CharNum);
                // A negative code is taken as a signed 16-bit value and shifted into the unsigned
                // range by adding 65536, so -3986 becomes 61550.
                if (charVal < 0)
                {
                    charVal += Convert.ToDecimal(Math.Pow(2, 16));
                }

                int intChar;

                // Convert.ToUInt16 rounds the decimal and throws OverflowException for values
                // outside 0 to 65535.
                intChar = Convert.ToUInt16(charVal);

                // append it to the text 
                this.ShortName += char.ConvertFromUtf32(intChar);

                base.NotifyPropertyChanged("ShortName");
            }
        }

        /// <summary>
        /// Both selections are handled independently. The command's guard checks only the document
        /// selection, but a selected master entry is removed as well.
        /// </summary>
        public void RemoveAbbreviation()
        {
            if (this.SelectedDocumentAbbreviation != null)
            {
                this.DocumentAbbreviations.Remove(this.SelectedDocumentAbbreviation);

                if (this.AutoUpdateMaster)
                {
                    this.MasterAbbreviations.Remove(this.SelectedDocumentAbbreviation);
                }
            }

            if (this.SelectedMasterAbbreviation != null)
            {
                this.MasterAbbreviations.Remove(this.SelectedMasterAbbreviation);
            }
        }

        public void CopyToMaster()
        {
            // Matches by exact ShortName, so an existing master entry with the same short name is
            // left as it is, including its long name. The guard IsCopyableToMaster ensures a
            // document selection exists.
            var exItem = this.MasterAbbreviations.FirstOrDefault(p => p.ShortName == this.SelectedDocumentAbbreviation.ShortName);

            if (exItem == null) this.MasterAbbreviations.Add(this.SelectedDocumentAbbreviation);
        }

        public void CopyToDocument()
        {
            // Same rule in the other direction: an existing document entry with this short name
            // blocks the copy. Only this path raises a notification for its list.
            var exItem = this.DocumentAbbreviations.FirstOrDefault(p => p.ShortName == this.SelectedMasterAbbreviation.ShortName);

            if (exItem == null)
            {
                this.DocumentAbbreviations.Add(this.SelectedMasterAbbreviation);
                base.NotifyPropertyChanged("DocumentAbbreviations");
            }
        }

        public void OpenMasterFileLocation()
        {
            if (string.IsNullOrEmpty(this.MasterFile)) return;

            var fileInfo = new FileInfo(this.MasterFile);

            // Passing a folder path to Process.Start opens that folder in the shell's file
            // browser.
            Process.Start(fileInfo.DirectoryName);
        }

        #endregion

        #region Commands

        public bool IsAbbreviationCreatable(object parameter)
        {
            // Uses non-short-circuit &, so both tests and the duplicate search below run even when
            // a name is empty.
            var creatable = !string.IsNullOrEmpty(this.ShortName) & !string.IsNullOrEmpty(this.LongName);

            // The duplicate test is an ordinal, case-sensitive comparison: an existing "ca."
            // blocks "ca." but not "Ca.".
            creatable = creatable & this.DocumentAbbreviations.FirstOrDefault(p => p.ShortName == this.ShortName) == null;

            return creatable;
        }

        public bool IsAbbreviationRemovable(object parameter)
        {
            var removable = false;

            if (this.SelectedDocumentAbbreviation != null)
            {
                // IsUsed comes from CheckUsage in the constructor, so only abbreviations not found
                // in the document can be removed.
                if (!this.SelectedDocumentAbbreviation.IsUsed)
                {
                    removable = true;
                }
            }

            return removable;
        }

        public bool IsCopyableToMaster(object parameter)
        {
            // Disabled while AutoUpdateMaster is on, since new entries are then already added to
            // the master list when created.
            return !AutoUpdateMaster & this.SelectedDocumentAbbreviation != null;
        }

        public bool IsCopyableToDocument(object parameter)
        {
            return this.SelectedMasterAbbreviation != null;
        }

        #endregion

        public ICommand CreateAbbreviationCommand { get; private set; }
        public ICommand CreateNewMasterFileCommand { get; private set; }
        public ICommand ImportExistingMasterFileCommand { get; private set; }
        public ICommand InsertSymbolToShortNameCommand { get; private set; }
        public ICommand RemoveAbbreviationCommand { get; private set; }
        public ICommand CopyToMasterCommand { get; private set; }
        public ICommand CopyToDocumentCommand { get; private set; }
        public ICommand StoreAbbreviationsCommand { get; private set; }
        public ICommand OpenMasterFileLocationCommand { get; private set; }

        /// <summary>
        /// Commands given a second argument get a predicate that the UI uses to enable or disable
        /// them. Those without one get no guard here.
        /// </summary>
        private void WireCommands()
        {
            this.CreateAbbreviationCommand = new ActionCommand(this.CreateAbbreviation, this.IsAbbreviationCreatable);
            this.CreateNewMasterFileCommand = new ActionCommand(this.CreateNewMasterFile);
            this.ImportExistingMasterFileCommand = new ActionCommand(this.ImportExistingMasterFile);
            this.InsertSymbolToShortNameCommand = new ActionCommand(this.InsertSymbolToShortName);
            this.RemoveAbbreviationCommand = new ActionCommand(this.RemoveAbbreviation, this.IsAbbreviationRemovable);
            this.CopyToMasterCommand = new ActionCommand(this.CopyToMaster, this.IsCopyableToMaster);
            this.CopyToDocumentCommand = new ActionCommand(this.CopyToDocument, this.IsCopyableToDocument); 
            this.StoreAbbreviationsCommand = new ActionCommand(this.StoreAbbreviations);
            this.OpenMasterFileLocationCommand = new ActionCommand(this.OpenMasterFileLocation);
        }
    }
}
