using Prinelio.Belvodex.Word.Models;

namespace Prinelio.Belvodex.Word.Executer
{
    class SetCaptureFormatFullHDExecuter : IExecuter
    {
        public void Execute(bool pressed = false)
        {
            var window = new WindowModel();
            window.CaptureFormat(Enums.CaptureSize.FullHD);
        }
    }
}
