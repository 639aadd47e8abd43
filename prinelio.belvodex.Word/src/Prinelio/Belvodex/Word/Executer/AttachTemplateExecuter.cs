/*
 * Lets the user pick a template file and attaches it to the active document.
 */
using Microsoft.Office.Interop.Word;
using prinelio.belvodex.Word;
using prinelio.belvodex.Word.Classes;

namespace Prinelio.Belvodex.Word.Executer
{
    class AttachTemplateExecuter : IExecuter
    {
        public void Execute(bool pressed = false)
        {
            // The using block disposes the dialog whether or not a file is chosen.
            using (var dialog = new FileDialog())
            {
                dialog.SetFilter(FileDialog.Filtertype.DOTXonly);

                // Any result other than OK leaves the current template unchanged.
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Document document = Globals.ThisAddIn.Application.ActiveDocument;
                    // The path is boxed into an object local because the interop setter takes its
                    // value by reference.
                    object templatePath = dialog.FileName;

                    document.set_AttachedTemplate(ref templatePath);
                }
            }
        }

    }
}
