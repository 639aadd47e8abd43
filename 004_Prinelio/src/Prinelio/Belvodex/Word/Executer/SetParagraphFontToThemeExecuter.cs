namespace Prinelio.Belvodex.Word.Executer
{
    class SetParagraphFontToThemeExecuter : IExecuter
    {
        public void Execute(bool pressed = false)
        {
            Models.Docu doc = new Models.Docu(Globals.ThisAddIn.Application.ActiveDocument);

            doc.SetParagraphFontToTheme();
        }
    }
}
