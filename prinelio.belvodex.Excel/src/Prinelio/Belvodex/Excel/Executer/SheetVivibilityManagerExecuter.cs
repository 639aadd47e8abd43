using Prinelio.Belvodex.Excel.Models;
using Prinelio.Belvodex.Excel.ViewHosts;
using Microsoft.Office.Tools;
using System;

namespace Prinelio.Belvodex.Excel.Executer
{
    internal class SheetVivibilityManagerExecuter : IExecuter
    {
        public void Execute(Boolean pressed = false)
        {
            CustomTaskPane ViviliblityManager = TaskPanes.Add(new SheetManagerViewHost(), "Tabellenblatt-Manager", Globals.ThisAddIn.Application.ActiveWindow, true);
            ViviliblityManager.Width = 325;
            ViviliblityManager.Visible = true;
        }
    }
}
