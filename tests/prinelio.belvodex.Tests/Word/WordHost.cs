using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Xml.Linq;
using System.Xml.Serialization;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools;
using prinelio.belvodex.Word;
using prinelio.belvodex.Word.Classes;
using prinelio.belvodex.Word.UI;

namespace prinelio.belvodex.Tests.Word
{
    /// <summary>
    /// The Word add-in, started once through its ThisAddIn on the stand-in Word, its ribbon loaded as Office loads it.
    /// The user's data folders (LocalApplicationData, ApplicationData) are under Folder; before the start the
    /// bibliography manager file marks AutoLoadMasterList as AutoLoad.
    /// </summary>
    public static class WordHost
    {
        /// <summary>
        /// Start runs once per process, on the first read of App, and every test shares the result.
        /// If Start throws, Lazy caches the exception and every later read rethrows it.
        /// </summary>
        private static readonly Lazy<Application> word = new Lazy<Application>(Start);

        public static string Folder { get; } = Path.Combine(Path.GetTempPath(), "prinelio-word-tests");

        public static Application App => word.Value;

        public static Ribbon Ribbon { get; private set; }

        public static RibbonUIClass RibbonUI { get; } = new RibbonUIClass();

        public static XDocument RibbonXml { get; private set; }

        public static string AutoLoadMasterList { get; } = Path.Combine(Folder, "Quellen.xml");

        /// <summary>The bibliography manager's file (read on use: Start sets the data folder).</summary>
        public static string ManagerFile => Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\imaginado\BibliothekManager.xml";

        /// <summary>Writes the bibliography manager's file with these lists, as the manager saves it.</summary>
        public static void WriteManagerFile(params BibMasterItem[] lists)
        {
            using (var stream = File.Create(ManagerFile))
                new XmlSerializer(typeof(List<BibMasterItem>)).Serialize(stream, lists.ToList());
        }

        private static Application Start()
        {
            // Leftovers from an earlier run are removed, so the manager file and documents start
            // fresh.
            if (Directory.Exists(Folder)) Directory.Delete(Folder, true);
            Directory.CreateDirectory(Folder);
            // On Unix, .NET maps LocalApplicationData and ApplicationData to these variables. They
            // must be set before anything reads those folders.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Folder, "data"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Folder, "config"));
            // the user's desktop, where the file dialogs start (a machine without a desktop has none)
            Directory.CreateDirectory(Path.Combine(Folder, "config"));
            File.WriteAllText(Path.Combine(Folder, "config", "user-dirs.dirs"), "XDG_DESKTOP_DIR=\"" + Directory.CreateDirectory(Path.Combine(Folder, "Desktop")).FullName + "\"\n");
            File.WriteAllText(AutoLoadMasterList, "<Sources/>");
            // Written before addIn.Start so that the start finds the auto-load list.
            WriteManagerFile(new BibMasterItem(AutoLoadMasterList, true));

            var app = new Application();
            var addIn = new ThisAddIn(new HostFactory(), new HostServices(app));
            addIn.Start();
            // Same order as Office: GetCustomUI first, then Ribbon_Load with the ribbon UI.
            Ribbon = (Ribbon)addIn.RibbonExtensibility;
            RibbonXml = XDocument.Parse(Ribbon.GetCustomUI("Microsoft.Word.Document"));
            Ribbon.Ribbon_Load(RibbonUI);
            return app;
        }

        /// <summary>Opens a fresh document holding the text (the stand-in's file format) as Word opens a file.</summary>
        public static Document Open(string text)
        {
            // App is read before the file is written, because a first Start deletes Folder.
            var documents = App.Documents;
            // A new GUID per call, so documents never share a file.
            string path = Path.Combine(Folder, Guid.NewGuid().ToString("N") + ".docx");
            File.WriteAllText(path, text);
            return documents.Open(path);
        }

        /// <summary>Calls the ribbon callback that Ribbon.xml names for the control (onAction, getText, ...), as Office does.</summary>
        public static object Call(string id, string callback = "onAction", params object[] args)
        {
            // Single throws if the id is absent or appears twice.
            var control = RibbonXml.Descendants().Single(e => (string)e.Attribute("id") == id);
            var method = typeof(Ribbon).GetMethod((string)control.Attribute(callback));
            try
            {
                return method.Invoke(Ribbon, new object[] { new RibbonControlClass(id) }.Concat(args).ToArray());
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the callback's own exception with its stack, not the reflection
                // wrapper.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                // Never reached, since Throw does not return.
                throw;
            }
        }
    }
}
