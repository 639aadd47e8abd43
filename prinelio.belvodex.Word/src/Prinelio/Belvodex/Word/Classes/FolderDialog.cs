using System;
using System.Windows.Forms;

namespace prinelio.belvodex.Word.Classes
{
    /// <summary>
    /// Wraps a FolderBrowserDialog. Dispose releases it, so create instances in a using block.
    /// </summary>
    internal class FolderDialog : IDisposable
    {
        private System.Windows.Forms.FolderBrowserDialog thisDialog;

        /// <summary>
        /// Klassenkonstruktor
        /// </summary>
        public FolderDialog()
        {
            thisDialog = new FolderBrowserDialog();
        }

        /// <summary>
        /// Rootfolder ermitteln / setzen
        /// </summary>
        public Environment.SpecialFolder Rootfolder
        {
            get
            {
                return thisDialog.RootFolder;
            }
            // Browsing in the dialog starts from this special folder and stays within it.
            set
            {
                thisDialog.RootFolder = value;
            }
        }

        /// <summary>
        ///  den im Dialog auszuwählenden Ordner beschreiben
        /// </summary>
        public string Description
        {
            get
            {
                return thisDialog.Description;
            }
            set
            {
                thisDialog.Description = value;
            }
        }

        /// <summary>
        /// selektierten Pfad setzen / holen
        /// </summary>
        public string SelectedPath
        {
            get
            {
                return thisDialog.SelectedPath;
            }
            // Setting the path before ShowDialog preselects that folder; after OK it holds the
            // folder the user chose.
            set
            {
                thisDialog.SelectedPath = value;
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
        /// Gibt den Dialog frei
        /// </summary>
        public void Dispose()
        {
            thisDialog.Dispose();
        }
    }
}
