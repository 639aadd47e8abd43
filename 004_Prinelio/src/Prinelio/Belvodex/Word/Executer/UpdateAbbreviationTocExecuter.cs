using Prinelio.Belvodex.Word.Models;

namespace Prinelio.Belvodex.Word.Executer
{
    class UpdateAbbreviationTocExecuter : IExecuter
    {
        public void Execute(bool pressed = false)
        {
            var typesetter = new AbbreviationTypesetter();

            typesetter.UpdateToc();
        }
    }
}
