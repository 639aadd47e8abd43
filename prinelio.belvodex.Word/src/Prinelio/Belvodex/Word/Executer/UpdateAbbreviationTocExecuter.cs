/*
 * Calls RibbonHandler.UpdateAbbreviationTOC with no arguments and ignores pressed.
 */
using Prinelio.Belvodex.Word.Models;
using prinelio.belvodex.Word.Classes;

namespace Prinelio.Belvodex.Word.Executer
{
    class UpdateAbbreviationTocExecuter : IExecuter
    {
        public void Execute(bool pressed = false)
        {
            RibbonHandler.UpdateAbbreviationTOC();
        }
    }
}
