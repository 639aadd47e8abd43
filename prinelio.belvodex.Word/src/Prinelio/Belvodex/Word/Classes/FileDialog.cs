/*
 * Wraps a Windows Forms open-file dialog so callers can set a start folder, pick one of seven
 * preset file-type filters, show it and read the chosen path. The inner dialog is created in the
 * constructor and lives until Dispose. Callers set Rootpath and call SetFilter before ShowDialog,
 * then read FileName after an OK result, as RibbonHandler.NewAttachedTemplate does inside a using
 * block.
 */
using System;
using System.Windows.Forms;

namespace prinelio.belvodex.Word.Classes
{
    class FileDialog : IDisposable
    {
        /// <summary>
        /// The single dialog instance that every property and method reads or writes; it is created
        /// in the constructor and released in Dispose.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog thisDialog;

        /// <summary>
        ///  enum für den Filter
        /// </summary>
        public enum Filtertype
        {
            TxtOnly = 1,
            CsvOnly = 2,
            LogOnly = 3,
            TextAll = 4,
            Images = 5,
            DOTXonly = 6,
            XmlOnly = 7
        }

        /// <summary>
        /// Klassenkonstruktor
        /// </summary>
        public FileDialog()
        {
            thisDialog = new System.Windows.Forms.OpenFileDialog();
        }

        /// <summary>
        /// Rootpath ermitteln / setzen
        /// </summary>
        public string Rootpath
        {
            get
            {
                return thisDialog.InitialDirectory;
            }
            set
            {
                thisDialog.InitialDirectory = value;
            }
        }

        /// <summary>
        /// Gibt den ausgewählten Dateipfad als String zurück
        /// </summary>
        public string FileName
        {
            get
            {
                return thisDialog.FileName;
            }
        }

        /// <summary>
        /// Zeigt den Dialog an (gibt sein Ergebnis als Enum DialogResult zurück)
        /// </summary>
        public DialogResult ShowDialog()
        {
            return thisDialog.ShowDialog();
        }

        /// <summary>
        /// Setzen des Dateityps
        /// </summary>
        public void SetFilter(Filtertype filtertype)
        {
            // Each filter string pairs a label with a pattern, separated by '|'. TextAll chains
            // three such pairs, so the dialog offers three choices in its file-type list.
            switch (filtertype)
            {
                case Filtertype.TxtOnly:
                    thisDialog.Filter = "Textdateien (*.txt)|*.txt";
                    break;
                case Filtertype.CsvOnly:
                    thisDialog.Filter = "CSV-Dateien (*.csv)|*.csv";
                    break;
                case Filtertype.LogOnly:
                    thisDialog.Filter = "Logdateien (*.log)|*.log";
                    break;
                case Filtertype.TextAll:
                    thisDialog.Filter = "Textdateien (*.txt)|*.txt|CSV (*.csv)|*.csv|Logdateien (*.log)|*.log";
                    break;
                case Filtertype.Images:
                    // One entry whose pattern lists four extensions separated by semicolons, so
                    // all of these image types are shown at once.
                    thisDialog.Filter = "Bilddateien |*.jpg;*.jpeg;*.gif;*.png";
                    break;
                case Filtertype.DOTXonly:
                    thisDialog.Filter = "Word Templates (*.dotx)|*.dotx";
                    break;
                case Filtertype.XmlOnly:
                    thisDialog.Filter = "XML-Dateien (*.xml)|*.xml";
                    break;
                // A value outside the enum leaves whatever filter was set before unchanged.
                default:
                    break;
            }
        }

        /// <summary>
        /// Gibt den Dialog frei
        /// </summary>
        public void Dispose()
        {
            // Releases the wrapped dialog, so the wrapper is meant for a single use, as in a using
            // block.
            thisDialog.Dispose();
        }
    }
}
