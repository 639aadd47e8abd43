/*
 * Passes RibbonHandler.CaptureSize.FullHD to RibbonHandler.CaptureFormat; pressed is ignored.
 */
using Prinelio.Belvodex.Word.Models;
using prinelio.belvodex.Word.Classes;

namespace Prinelio.Belvodex.Word.Executer
{
    class SetCaptureFormatFullHDExecuter : IExecuter
    {
        public void Execute(bool pressed = false)
        {
            RibbonHandler.CaptureFormat(RibbonHandler.CaptureSize.FullHD);
        }
    }
}
