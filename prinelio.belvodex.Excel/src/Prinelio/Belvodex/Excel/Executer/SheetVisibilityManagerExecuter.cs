/*
 * Shows the sheet manager task pane in the active Excel window at width 325, reusing an open pane
 * with the same title there.
 */
using Prinelio.Belvodex.Excel.Models;
using Prinelio.Belvodex.Excel.ViewHosts;
using Microsoft.Office.Tools;
using System;

namespace Prinelio.Belvodex.Excel.Executer
{
    internal class SheetVisibilityManagerExecuter : IExecuter
    {
        public void Execute(Boolean pressed = false)
        {
            // If a matching pane already exists, TaskPanes.Add disposes this newly built view.
            CustomTaskPane VisibilityManager = TaskPanes.Add(new SheetManagerViewHost(), "Tabellenblatt-Manager", Globals.ThisAddIn.Application.ActiveWindow, true);
            VisibilityManager.Width = 325;
            VisibilityManager.Visible = true;
        }
    }
}
