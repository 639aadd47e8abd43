/*
 * Reads and writes per-user settings under HKEY_CURRENT_USER\Software\prinelio. Setters create
 * that key first when it is absent and then open it writable; getters return a default when the
 * key or value is missing, so no call order is required. Registry classes are fully qualified
 * because this class is itself named Registry.
 */
using System;
using System.Windows;

namespace prinelio.belvodex.Share.Data
{
    public static class Registry
    {
        public static bool RootKeyExists()
        {
            // OpenSubKey returns null for a missing key; the using block accepts null, so disposal
            // does not fail.
            using (var RootKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\prinelio", false))
            {
                if (RootKey != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public static void SetRootKey()
        {
            if (RootKeyExists() == false)
            {
                using (var SoftwareKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software", true))
                {
                    // CreateSubKey returns an open handle, closed at once since the key is
                    // reopened where needed.
                    SoftwareKey.CreateSubKey(@"prinelio").Close();
                }
            }
        }

        public static void SetViewZoomAutoSave(bool ToggleState)
        {
            if (RootKeyExists() == false)
            {
                SetRootKey();
            }
            using (var RootKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\prinelio", true))
            {
                // A bool is stored as the string "True" or "False", which Convert.ToBoolean reads
                // back.
                RootKey.SetValue("ViewZoomAutoSave", ToggleState);
            }
        }

        public static bool GetViewZoomAutoSave()
        {
            bool AutoSave = false;
            if (RootKeyExists())
            {
                using (var RootKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\prinelio", false))
                {
                    // A missing value comes back as null, which Convert.ToBoolean turns into
                    // false.
                    AutoSave = Convert.ToBoolean(RootKey.GetValue("ViewZoomAutoSave"));
                }
            }

            return AutoSave;
        }

        public static void SetAbbreviationMasterfile(string Path)
        {
            if (RootKeyExists() == false)
            {
                SetRootKey();
            }
            using (var RootKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\prinelio", true))
            {
                RootKey.SetValue("AbbreviationMasterfile", Path);
            }
        }

        public static string GetAbbreviationMasterfile()
        {
            string Path = "";
            if (RootKeyExists())
            {
                using (var RootKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\prinelio", false))
                {
                    // A missing value reads as null, which Convert.ToString turns into an empty
                    // string, triggering the fallback below.
                    Path = Convert.ToString(RootKey.GetValue("AbbreviationMasterfile"));
                }
            }
            if (Path == "")
            {
                Path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\imaginado\AbbreviationMasterFile.xml";
            }

            return Path;
        }
    }
}
