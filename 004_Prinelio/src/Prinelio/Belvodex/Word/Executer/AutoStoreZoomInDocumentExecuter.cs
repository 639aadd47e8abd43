using Prinelio.Belvodex.Data.Engines;
using Prinelio.Belvodex.Data.Enums;
using Microsoft.Win32;

namespace Prinelio.Belvodex.Word.Executer
{
    class AutoStoreZoomInDocumentExecuter : IExecuter
    {
        public void Execute(bool pressed = false)
        {
            using (RegistryEngine engine = new RegistryEngine(  RegistryHive.CurrentUser, OfficeScope.Word))
            {
                engine.SetKeyAndValue<bool>("ZoomAutoSave", pressed);
            }
        }
    }
}
