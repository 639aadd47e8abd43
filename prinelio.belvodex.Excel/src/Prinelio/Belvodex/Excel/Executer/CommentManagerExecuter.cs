/*
 * Shows the notes task pane in the active Excel window at width 350, reusing an open pane with the
 * same title.
 */
using Prinelio.Belvodex.Excel.Models;
using Prinelio.Belvodex.Excel.ViewHosts;
using Microsoft.Office.Tools;
using System;

namespace Prinelio.Belvodex.Excel.Executer
{
    internal class CommentManagerExecuter : IExecuter
    {
        public void Execute(Boolean pressed = false)
        {
            // Passing true removes and disposes the pane once it is hidden, so the next run builds
            // a fresh view.
            CustomTaskPane CommentManager = TaskPanes.Add(new CommentsViewHost(), "Notizen", Globals.ThisAddIn.Application.ActiveWindow, true);
            CommentManager.Width = 350;
            CommentManager.Visible = true;
        }
    }
}
