using Microsoft.Office.Interop.Word;

namespace Prinelio.Belvodex.Word.Executer
{
    class AttachTemplateExecuter : IExecuter
    {
        public void Execute(bool pressed = false)
        {
            var dialog = new Models.FileDialog();

            dialog.SetFilter(Enums.Filtertype.DOTXonly);

            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Document document = Globals.ThisAddIn.Application.ActiveDocument;
                object templatePath = dialog.FileName;

                document.set_AttachedTemplate(ref templatePath);
            }
        }

    }
}
