/*
 * Opens the about view as a modal dialog; the pressed flag is ignored and nothing is kept
 * afterwards.
 */
using Prinelio.Belvodex.AddIn.ViewHosts;
using System;

namespace Prinelio.Belvodex.Excel.Executer
{
    public class AboutDialogExecuter : IExecuter
    {       
        public void Execute(Boolean pressed = false)
        {
            AboutViewHost tAboutDialog = new AboutViewHost();
            tAboutDialog.ShowDialog();
        }
    }
}
