/*
 * Asks for a folder and passes the chosen path to Docu.ChangeLinkedPicturesFolderPath.
 */
using Prinelio.Belvodex.Word.Models;
using prinelio.belvodex.Word.Classes;
using System;

namespace Prinelio.Belvodex.Word.Executer
{
    class ChangeLinkedPictureFolderExecuter : IExecuter
    {
        public void Execute(bool pressed = false)
        {
            using (var folderDialog = new FolderDialog())
            {
                // Browsing starts at the computer root with D:\ preselected.
                folderDialog.Rootfolder = System.Environment.SpecialFolder.MyComputer;
                folderDialog.SelectedPath = "D:\\";

                // Only an OK result changes anything; the using block disposes the dialog either
                // way.
                if (folderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    var doc = new Docu();
                    doc.ChangeLinkedPicturesFolderPath(folderDialog.SelectedPath);
                }
            }
        }
    }
}
