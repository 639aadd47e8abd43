/*
 * Manages a list of bibliography master files, kept in an XML file under the local
 * application-data folder. The constructor loads that list through BibliographyMasterProcessor. It
 * then adds the Sources.xml file under the roaming Microsoft\Bibliography folder if that file
 * exists and is not listed yet. Adding, creating, removing and auto-load changes only alter the
 * in-memory MasterList until StoreMastersInFile writes it back. Commands that act on
 * SelectedMaster are enabled only while a master is selected, and ActivateSelectedMaster hands the
 * chosen file to Word through Application.LoadMasterList.
 */
using Prinelio.Belvodex.Windows;
using Prinelio.Belvodex.Word.Models;
using Prinelio.Belvodex.Word.Processors;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using System.Xml.Linq;
using prinelio.belvodex.Word;

namespace Prinelio.Belvodex.Word.ViewModels
{
    public class BibliographyMasterManagerViewModel : ViewModelBase
    {
        public BibliographyMasterManagerViewModel()
        {
            // In a devenv process MasterList stays null. LoadIntegratedMasterSource has to run
            // after the load because it reads and extends MasterList.
            if (Process.GetCurrentProcess().ProcessName != "devenv")
            {
                MasterList = BibliographyMasterProcessor.LoadMasterManagerFile(MasterFile);
                LoadIntegratedMasterSource();
                WireCommands();
            }
        }

        public string MasterFile { get { return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Imaginado\BibliothekManager.xml"; } }

        public ObservableCollection<BibliographyMaster> MasterList { get; set; }

        public BibliographyMaster SelectedMaster { get; set; }

        public void StoreMastersInFile()
        {

            BibliographyMasterProcessor.StoreMasterManagerFile(MasterList, MasterFile);
        }

        public void RemoveMasterFromList()
        {
            // Removal only changes the in-memory list; the manager file keeps the entry until
            // StoreMastersInFile runs.
            MasterList.Remove(SelectedMaster);
        }

        public void SetSelectedAutoLoad()
        {
            // Every flag is cleared before the selected one is set, so these methods leave at most
            // one master marked AutoLoad.
            RemoveAllAutoLoad();
            SelectedMaster.AutoLoad = true;
        }

        public void RemoveAllAutoLoad()
        {
            foreach (var master in MasterList)
            {
                master.AutoLoad = false;
            }
        }

        public void ActivateSelectedMaster()
        {
            // If the file no longer exists at the listed path, a message is shown and Word is not
            // called.
            if (File.Exists(SelectedMaster.FileName))
            {
                Globals.ThisAddIn.Application.LoadMasterList(SelectedMaster.FileName);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Die Masterliste konnte nicht aktiviert werden.");
            }
        }

        public void LoadIntegratedMasterSource()
        {
            string integratedMasterFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Microsoft\Bibliography\Sources.xml";

            // The match uses exact string equality on FileName, so an entry counts only when its
            // stored path is written the same way.
            var availableIntegratedSource = MasterList.Where(p => p.FileName == integratedMasterFile)?.FirstOrDefault();

            // The file is added only if it exists on disk and no entry with the same path is
            // already listed, so repeated loads do not duplicate it.
            if (availableIntegratedSource is null && File.Exists(integratedMasterFile))
            {
                BibliographyMaster toAdd = new BibliographyMaster(integratedMasterFile, false);
                MasterList.Add(toAdd);
            }




        }

        public void AddExistingMasterToList()
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Title = "Vorhande Masterliste angeben";
                ofd.InitialDirectory = @"C:\";
                ofd.Filter = "XML-Dateien (*.xml)|*.xml";
                ofd.Multiselect = false;

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // The chosen path is appended without checking whether the list already holds
                    // it.
                    BibliographyMaster newMaster = new BibliographyMaster(ofd.FileName, false);

                    MasterList.Add(newMaster);
                }
            }
        }

        public void CreateNewMaster()
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Title = "Neue leere Masterliste anlegen";
                sfd.InitialDirectory = @"C:\";
                sfd.Filter = "XML-Dateien (*.xml)|*.xml";

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // Writes a minimal file: an empty Sources root in the bibliography namespace,
                    // with prefix b and an empty SelectedStyle attribute. The new file is then
                    // listed in the same way as an existing master.
                    var ns = (XNamespace)"http://schemas.openxmlformats.org/officeDocument/2006/bibliography";
                    XElement defaultSources = new XElement(ns + "Sources",
                        new XAttribute("SelectedStyle", ""),
                        new XAttribute(XNamespace.Xmlns + "b", ns));

                    defaultSources.Save(sfd.FileName);

                    BibliographyMaster newMaster = new BibliographyMaster(sfd.FileName, false);

                    MasterList.Add(newMaster);

                }
            }
        }

        public void OpenMasterFileDirectory()
        {
            string argument = "/select, \"" + SelectedMaster.FileName + "\"";

            // If the file exists, Explorer opens its folder with the file highlighted through the
            // /select switch. Otherwise the file's directory is opened through the shell.
            if (File.Exists(SelectedMaster.FileName))
            {
                
                System.Diagnostics.Process.Start("Explorer.exe", argument);
            }
            else
            {
                FileInfo fileInfo = new FileInfo(SelectedMaster.FileName);

                System.Diagnostics.Process.Start(fileInfo.Directory.ToString());    
            }
            
           
        }

        public bool MasterListHasAny(Object parameter)
        {
            return MasterList.Any();
        }

        public bool IsMasterSelected(Object parameter)
        {
            return SelectedMaster != null;
        }

        public ICommand StoreMastersInFileCommand { get; private set; }
        public ICommand RemoveMasterFromListCommand { get; private set; }
        public ICommand SetSelectedAutoLoadCommand { get; private set; }
        public ICommand RemoveAllAutoLoadCommand { get; private set; }
        public ICommand ActivateSelectedMasterCommand { get; private set; }
        public ICommand AddExistingMasterToListCommand { get; private set; }
        public ICommand CreateNewMasterCommand { get; private set; }
        public ICommand OpenMasterFileDirectoryCommand { get; private set; }

        private void WireCommands()
        {
            // Saving is also allowed with an empty list when the manager file already exists, so a
            // list with every master removed can still be written back.
            StoreMastersInFileCommand = new ActionCommand(StoreMastersInFile, x => MasterListHasAny(x) || File.Exists(MasterFile));
            RemoveMasterFromListCommand = new ActionCommand(this.RemoveMasterFromList, IsMasterSelected);
            SetSelectedAutoLoadCommand = new ActionCommand(this.SetSelectedAutoLoad, IsMasterSelected);
            RemoveAllAutoLoadCommand = new ActionCommand(this.RemoveAllAutoLoad);
            ActivateSelectedMasterCommand = new ActionCommand(this.ActivateSelectedMaster, IsMasterSelected);
            AddExistingMasterToListCommand = new ActionCommand(this.AddExistingMasterToList);
            CreateNewMasterCommand = new ActionCommand(this.CreateNewMaster);
            OpenMasterFileDirectoryCommand = new ActionCommand(this.OpenMasterFileDirectory, IsMasterSelected);
        }
    }
}
