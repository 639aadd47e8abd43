using System;
using System.IO;
using System.Linq;
using Prinelio.Belvodex.Windows;
using Prinelio.Belvodex.Word.Processors;
using prinelio.belvodex.Share.Data;
using prinelio.belvodex.Word.Classes;
using Microsoft.Office.Interop.Word;

namespace prinelio.belvodex.Word
{
    public partial class ThisAddIn
    {
        /// <summary>
        /// Meldet eine geänderte Markierung an die angemeldeten Ansichten
        /// </summary>
        internal SelectionChangeObserver SelectionChangeObserver { get; private set; }

        /// <summary>
        /// The observer must exist before the selection handler is attached, because that handler
        /// calls it on every selection change.
        /// </summary>
        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
            SelectionChangeObserver = new SelectionChangeObserver();

            this.Application.DocumentOpen += new ApplicationEvents4_DocumentOpenEventHandler(Application_DocumentOpen);
            this.Application.DocumentBeforeSave += new ApplicationEvents4_DocumentBeforeSaveEventHandler(Application_DocumentBeforeSave);
            this.Application.WindowSelectionChange += new ApplicationEvents4_WindowSelectionChangeEventHandler(Application_WindowSelectionChange);

            // Runs after the events are wired. An unreadable manager file throws from here.
            LoadAutoLoadMasterList();
        }

        private void ThisAddIn_Shutdown(object sender, System.EventArgs e)
        {
        }

        protected override Microsoft.Office.Core.IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            return new UI.Ribbon();
        }

        /// <summary>
        /// Gespeicherte Zoomstufe eines geöffneten Dokuments wiederherstellen
        /// </summary>
        private void Application_DocumentOpen(Document Doc)
        {
            new Docu(Doc).RestoreViewZoom();
        }

        /// <summary>
        /// Zoomstufe vor dem Speichern im Dokument ablegen, wenn im Menüband eingeschaltet
        /// </summary>
        private void Application_DocumentBeforeSave(Document Doc, ref bool SaveAsUI, ref bool Cancel)
        {
            // The zoom is stored on save only while the ribbon toggle
            // "ViewZoomAutoStoreInDocument" is on.
            if (Registry.GetViewZoomAutoSave())
            {
                new Docu(Doc).StoreViewZoom();
            }
        }

        private void Application_WindowSelectionChange(Selection Sel)
        {
            SelectionChangeObserver.NotifyObservers();
        }

        /// <summary>
        /// Die im Bibliothekmanager als Autoload markierte Masterliste aktivieren
        /// </summary>
        private void LoadAutoLoadMasterList()
        {
            // The manager file sits under the local application data folder.
            string managerFile = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\imaginado\BibliothekManager.xml";
            // Only the first entry marked AutoLoad is used. Any later ones are ignored.
            var master = BibliographyMasterProcessor.LoadMasterManagerFile(managerFile).FirstOrDefault(m => m.AutoLoad);

            // A master whose file no longer exists is skipped silently.
            if (master != null && File.Exists(master.FileName))
            {
                this.Application.LoadMasterList(master.FileName);
            }
        }

        #region Von VSTO generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InternalStartup()
        {
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
            this.Shutdown += new System.EventHandler(ThisAddIn_Shutdown);
        }

        #endregion
    }
}
