/*
 * Supplies the data and commands for an about dialog. It exposes the installed version read from
 * the registry, the license text, and the list of DLL and EXE files in the base directory, plus
 * commands to open a file, open the changelog and close. The file list is built once in the
 * constructor, while version and license are read again on every property get. DialogViewHost sets
 * ViewHost through IDialogSupervisor, and Close needs it.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using Prinelio.Belvodex.Data.Manager;
using Prinelio.Belvodex.Data.Models;
using Prinelio.Belvodex.Windows;
using Microsoft.Win32;

namespace Prinelio.Belvodex.Data.Manager.ViewModels
{
    public class AboutViewModel : ViewModelBase, IDialogSupervisor
    {
        #region Constructors and Destructors

        public AboutViewModel()
        {
            // All file lookups in this class stay in the top level of this directory.
            _assemblyDirectory = AppDomain.CurrentDomain.BaseDirectory;
            GetUsedAssemblies();
            // Command wiring is skipped when the process name matches this one, so the command
            // properties stay null there.
            if (Process.GetCurrentProcess().ProcessName != "devenv")
            {
                WireCommands();
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Set by DialogViewHost; Close requires it to be set.
        /// </summary>
        public Form ViewHost { get; set; }

        public string AssemblyAuthor
        {
            get
            {
                return "Jordan Sample";
            }
        }

        /// <summary>
        /// Filled once by GetUsedAssemblies, so files added to the directory later do not appear.
        /// </summary>
        public ObservableCollection<AssemblyInformation> UsedAssemblies { get; private set; }

        public Version InstalledVersion
        {
            get
            {
                // Walks every subkey under the machine-wide uninstall key and returns the
                // DisplayVersion of the first subkey whose DisplayName matches exactly, or 0.0.0
                // when none does. The stored text must be a form Version can parse, or the getter
                // throws.
                const string UNINSTALL_REGSUBKEY = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
                using (var uninstallSubKey = Registry.LocalMachine.OpenSubKey(UNINSTALL_REGSUBKEY))
                {
                    foreach (var innerSubKey in uninstallSubKey.GetSubKeyNames().Select(o => uninstallSubKey.OpenSubKey(o)))
                    {
                        // Each opened subkey is disposed after it is checked, including the one
                        // whose version is returned.
                        using (innerSubKey)
                        {
                            if ((string)innerSubKey.GetValue("DisplayName") == "Prinelio Office eXtension")
                            {
                                return new Version(innerSubKey.GetValue("DisplayVersion").ToString());
                            }
                        }
                    }

                    return new Version("0.0.0");
                }
            }
        }

        public string License
        {
            get
            {
                // Searches only the base directory, not its subfolders. The first match is read
                // whole; when no file is found, an empty string is returned.
                var licenseFile = Directory.GetFiles(_assemblyDirectory, "License.txt", SearchOption.TopDirectoryOnly);
                if (licenseFile.Any())
                {
                    using (var reader = new StreamReader(licenseFile.First()))
                    {
                        return reader.ReadToEnd();
                    }
                }
                return string.Empty;
            }
        }

        #endregion

        #region Methods

        private void GetUsedAssemblies()
        {
            UsedAssemblies = new ObservableCollection<AssemblyInformation>();

            // DLLs are added before EXEs, each group in the order GetFiles returns. FileVersion is
            // null for a file that has no version information.
            Directory.GetFiles(_assemblyDirectory, "*.dll", SearchOption.TopDirectoryOnly).ToList().ForEach(
                file =>
                    {
                        var fileinfo = new FileInfo(file);
                        UsedAssemblies.Add(
                            new AssemblyInformation
                                {
                                    Version = FileVersionInfo.GetVersionInfo(file).FileVersion,
                                    Name = fileinfo.Name,
                                    FullName = fileinfo.FullName
                                });
                    });

            Directory.GetFiles(_assemblyDirectory, "*.exe", SearchOption.TopDirectoryOnly).ToList().ForEach(
                file =>
                    {
                        var fileinfo = new FileInfo(file);
                        UsedAssemblies.Add(
                            new AssemblyInformation
                                {
                                    Version = FileVersionInfo.GetVersionInfo(file).FileVersion,
                                    Name = fileinfo.Name,
                                    FullName = fileinfo.FullName
                                });
                    });


            // The property now points to a new collection, so bindings are told to read it again.
            NotifyPropertyChanged("UsedAssemblies");
        }

        public void FireProcess(string parameter)
        {
            try
            {
                // Opens the parameter with its default handler. Any failure is shown in a message
                // box instead of being thrown.
                Process.Start(parameter);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        public void OpenChangelog()
        {
            // The changelog is expected beside the program files; a missing file ends in
            // FireProcess's message box.
            var changelogPath = Path.Combine(_assemblyDirectory, "belvodex Changelog.pdf");
            FireProcess(changelogPath);
        }

        public void Close()
        {
            // Requires ViewHost to have been set by the hosting dialog.
            ViewHost.Close();
        }

        #endregion

        #region Commands

        public ActionCommand OpenChangelogCommand { get; private set; }

        public ActionCommand<string> FireProcessCommand { get; private set; }

        public ICommand CloseCommand { get; private set; }

        /// <summary>
        /// Each command calls the matching public method, and FireProcessCommand passes its string
        /// parameter straight through.
        /// </summary>
        private void WireCommands()
        {
            FireProcessCommand = new ActionCommand<string>(FireProcess);
            OpenChangelogCommand = new ActionCommand(OpenChangelog);
            CloseCommand = new ActionCommand(Close);
        }

        #endregion

        /// <summary>
        /// Set once in the constructor, before any lookup uses it.
        /// </summary>
        private string _assemblyDirectory;
    }
}
