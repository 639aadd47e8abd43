using System.Collections.Generic;
using System.Xml.Linq;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools;
using prinelio.belvodex.Excel;
using Ribbon = prinelio.belvodex.Excel.UI.Ribbon;

namespace prinelio.belvodex.Tests.Excel
{
    /// <summary>
    /// The Excel add-in, started once in the process through its ThisAddIn on the stand-in Excel, as Office starts it;
    /// each test opens a fresh workbook and calls the ribbon's callbacks by control id.
    /// </summary>
    public static class ExcelHost
    {
        public static readonly ApplicationClass App = new ApplicationClass();
        public static readonly ThisAddIn AddIn;
        public static readonly Ribbon Ribbon;
        public static readonly XDocument RibbonXml;

        /// <summary>The controls that the add-in invalidated (null: all).</summary>
        public static readonly List<string> Invalidated = new List<string>();

        static ExcelHost()
        {
            Installer.Register();
            ((WorkbooksClass)App.Workbooks).Load("");
            AddIn = new ThisAddIn(new HostFactory(), new HostServices(App));
            AddIn.Start();
            Ribbon = (Ribbon)AddIn.RibbonExtensibility;
            RibbonXml = XDocument.Parse(Ribbon.GetCustomUI("Microsoft.Excel.Workbook"));
            var ribbonUI = new RibbonUIClass();
            // This is subscribed before Ribbon_Load, so invalidations made while loading are
            // recorded too; a null entry stands for an invalidation of all controls.
            ribbonUI.Invalidated += Invalidated.Add;
            Ribbon.Ribbon_Load(ribbonUI);
        }

        /// <summary>Opens a workbook from text (see WorkbooksClass.Load) and returns its active sheet; with a selection, ToggleEditSelection is pressed.</summary>
        public static WorksheetClass Open(string text, string selection = null)
        {
            var sheet = (WorksheetClass)((WorkbooksClass)App.Workbooks).Load(text).ActiveSheet;
            if (selection != null) sheet.Range(selection).Select();
            // The toggle is set on every open, so a selection mode left by an earlier test never
            // carries over.
            Toggle("ToggleEditSelection", selection != null);
            // The list is cleared after the toggle, so a test sees only the invalidations its own
            // clicks caused.
            Invalidated.Clear();
            return sheet;
        }

        public static void Click(string id)
        {
            Ribbon.Button_Click(new RibbonControlClass(id));
        }

        public static void Toggle(string id, bool pressed)
        {
            Ribbon.Toggle_Click(new RibbonControlClass(id), pressed);
        }

        public static bool Pressed(string id)
        {
            return Ribbon.GetToggleState(new RibbonControlClass(id));
        }

        public static void Type(string id, string text)
        {
            Ribbon.Text_Changed(new RibbonControlClass(id), ref text);
        }
    }
}
