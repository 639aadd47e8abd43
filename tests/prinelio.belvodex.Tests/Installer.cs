using Microsoft.Win32;

namespace prinelio.belvodex.Tests
{
    /// <summary>Registers the product under the uninstall key as its installer does (the About dialog reads the installed version there).</summary>
    public static class Installer
    {
        public const string Version = "2.3.1";

        public static void Register()
        {
            // Writing under LocalMachine needs administrator rights; CreateSubKey opens an
            // existing key, so repeated runs just overwrite the values.
            using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\PrinelioBelvodex"))
            {
                key.SetValue("DisplayName", "Prinelio Office eXtension");
                key.SetValue("DisplayVersion", Version);
            }
        }
    }
}
