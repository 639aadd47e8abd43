using System;
using System.Windows;

namespace prinelio.belvodex.Share.Data
{
    public static class Registry
    {
        public static bool RootKeyExists()
        {
            if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\prinelio", false) != null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static void SetRootKey()
        {
            if (RootKeyExists() == false)
            {
                Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software", true).CreateSubKey(@"prinelio");
            }
        }

        public static void SetViewZoomAutoSave(bool ToggleState)
        {
            if (RootKeyExists() == false)
            {
                SetRootKey();
            }
            Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\prinelio", true).SetValue("ViewZoomAutoSave", ToggleState);
        }

        public static bool GetViewZoomAutoSave()
        {
            bool AutoSave = false;
            if (RootKeyExists())
            {
                AutoSave = Convert.ToBoolean(Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\prinelio", false).GetValue("ViewZoomAutoSave"));
            }

            return AutoSave;
        }

        public static void SetAbbreviationMasterfile(string Path)
        {
            if (RootKeyExists() == false)
            {
                SetRootKey();
            }
            Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\prinelio", true).SetValue("AbbreviationMasterfile", Path);
        }

        public static string GetAbbreviationMasterfile()
        {
            string Path = "";
            if (RootKeyExists())
            {
                Path = Convert.ToString(Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\prinelio", false).GetValue("AbbreviationMasterfile"));
            }
            if (Path == "")
            {
                Path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\imaginado\AbbreviationMasterFile.xml";
            }

            return Path;
        }
    }
}
