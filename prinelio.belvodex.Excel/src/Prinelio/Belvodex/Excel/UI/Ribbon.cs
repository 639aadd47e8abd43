/*
 * Supplies the ribbon markup from an embedded resource and routes the ribbon's callbacks, by
 * control Id, to operations on the active Excel sheet or to RibbonHandler actions. Button and
 * toggle callbacks wrap the active sheet in a new Worksheet object and then switch on the Id. Row
 * height, column width and the edit-selection flag live in static fields. Text and toggle
 * callbacks set those fields, and later button clicks read them, so a number typed into an edit
 * box applies to the next matching button press. Ribbon_Load keeps the ribbon UI in a static field
 * so the static Invalidate helpers can refresh controls, which means it must run before they are
 * called.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using Excel = Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;
using Microsoft.Office.Core;
using System.Windows.Forms;
using prinelio.belvodex.Excel.Classes;
using prinelio.belvodex.Share.Classes;
using prinelio.belvodex.Excel.Dialogs;

namespace prinelio.belvodex.Excel.UI
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public class Ribbon : IRibbonExtensibility
    {
        private Microsoft.Office.Core.IRibbonUI ribbon;
        /// <summary>
        /// Static copy of the ribbon UI used by Invalidate and InvalidateControl; it is null until
        /// Ribbon_Load assigns it.
        /// </summary>
        internal static IRibbonUI thisRibbon;
        private static bool _UseSelection;
        /// <summary>
        /// Row height last parsed from the RowHeightValue box; it stays 0 until a number is
        /// entered, so SetRowHeight receives 0 if it is clicked first.
        /// </summary>
        private static long _RowHeight;
        private static long _ColumnWidth;
        public Ribbon()
        {
        }
        public string GetCustomUI(string ribbonID)
        {
            // GetResourceText matches this name case-insensitively and returns null when no
            // embedded resource has it.
            return GetResourceText("prinelio.belvodex.Excel.UI.Ribbon.xml");
        }

        #region Laden
        public void Ribbon_Load(IRibbonUI ribbonUI)
        {
            ribbon = ribbonUI;
            thisRibbon = ribbonUI;

            // Resets the static flag on load, because a static value would otherwise carry over
            // from any earlier instance in the same process.
            UseSelection = false;
        }
        #endregion

        #region Button Klick

        public void Button_Click(Microsoft.Office.Core.IRibbonControl ribbonControl)
        {
                // The active sheet is wrapped before the switch, so even the RibbonHandler and
                // default cases create a Worksheet, which is dropped after the switch.
                Worksheet tmpSheet = new Worksheet(Globals.ThisAddIn.Application.ActiveSheet);

                switch (ribbonControl.Id)
                {
                    case "WorksheetRemoveEmptyRows":
                        tmpSheet.RemoveEmptyRows();
                        break;
                case "WorksheetRemoveEmptyColumns":
                        tmpSheet.RemoveEmptyColumns();
                        break;
                case "WorksheetShowUsedRange":
                        tmpSheet.ShowUsedRange();
                        break;
                case "SetRowHeight":
                        // Passes the value last stored by Text_Changed; for example, typing 20 in
                        // RowHeightValue and then clicking passes 20.
                        tmpSheet.SetRowHeight(RowHeight);
                        break;
                case "SetColumnWidth":
                        tmpSheet.SetColumnWidth(ColumnWidth);
                        break;
                case "ConvertFormulaToAbsolute":
                        tmpSheet.ConvertFormulaToAbsolute();
                        break;
                 case "ConvertFormulaToAbsoluteRow":
                        tmpSheet.ConvertFormulaToAbsoluteRow();
                        break;
                case "ConvertFormulaToAbsoluteColumn":
                        tmpSheet.ConvertFormulaToAbsoluteColumn();
                        break;
                 case "ConvertFormulaToRelative":
                        tmpSheet.ConvertFormulaToRelative();
                        break;
                case "ConvertFormulaToValue":
                        tmpSheet.ConvertFormulaToValue();
                        break;
                case "SheetVisibility":
                        RibbonHandler.SheetVisibility();
                        break;
                case "SetCaptureFormatFullHD":
                        RibbonHandler.CaptureFormat(RibbonHandler.CaptureSize.FullHD);
                        break;
                case "About":
                        RibbonHandler.About();
                        break;
                 default:
                        // Any Id without a case here reaches this message box and changes nothing.
                        MessageBox.Show("Button nicht belegt");
                        break;
                }
                tmpSheet = null;
        }
        #endregion

        #region Toggle

        public void Toggle_Click(Microsoft.Office.Core.IRibbonControl ribbonControl, bool pressed)
        {
            Worksheet tmpSheet = new Worksheet(Globals.ThisAddIn.Application.ActiveSheet);

            switch (ribbonControl.Id)
            {
                case "ToggleEditSelection":
                    // Only the flag is stored here; code that reads UseSelection picks up the new
                    // value on its next call.
                    UseSelection = pressed;
                    break;
                case "ToggleFormulaVisibility":
                    tmpSheet.ToggleFormulaHighlight(pressed);
                    break;
                case "ToggleLockedCellVisibility":
                    tmpSheet.ToggleLockedHighlight(pressed);
                    break;
                default:
                    MessageBox.Show("Button nicht belegt");
                    break;
            }
            tmpSheet = null;
        }

        /// <summary>
        /// Called for a toggle's pressed state; the two highlight toggles report the current
        /// sheet's state rather than a stored value, so after a refresh they follow whichever sheet
        /// is active.
        /// </summary>
        public bool GetToggleState(IRibbonControl ribbonControl)
        {
            Worksheet tmpSheet = new Worksheet(Globals.ThisAddIn.Application.ActiveSheet);

            switch (ribbonControl.Id)
            {
                case "ToggleEditSelection":
                    return UseSelection;
                case "ToggleFormulaVisibility":
                    return tmpSheet.HasFormulaHighlight();
                case "ToggleLockedCellVisibility":
                    return tmpSheet.HasLockedHighlight();
                default:
                    return false;
            }
        }


        #endregion

        #region Edit
        /// <summary>
        /// Non-numeric text is ignored and the previous value is kept; "12" stores 12, while "abc"
        /// or "1.5" leave the old value. Convert.ToInt64 parses the same text TryParse already
        /// accepted, so it yields the same number.
        /// </summary>
        public void Text_Changed(Microsoft.Office.Core.IRibbonControl ribbonControl, ref string text)
        {
            switch (ribbonControl.Id)
            {
                case "RowHeightValue":
                    long tmpRH;
                    if (Int64.TryParse(text, out tmpRH))
                    {
                        RowHeight = Convert.ToInt64(text);
                    }
                    break;
                case "ColumnWidthValue":
                    long tmpCW;
                    if (Int64.TryParse(text, out tmpCW))
                    {
                        ColumnWidth = Convert.ToInt64(text);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Every Id returns an empty string, so the edit boxes show blank whenever the ribbon asks
        /// for their text, even after a value was stored.
        /// </summary>
        public string GetText(Microsoft.Office.Core.IRibbonControl ribbonControl)
        {
            switch (ribbonControl.Id)
            {
                case "RowHeightValue":
                    return "";
                case "ColumnWidthValue":
                    return "";
                default:
                    return "";
            }
        }
        #endregion


        //Images
        public Image GetImage(string Name)
        {
            // Images are looked up by the name the ribbon passes in for each control.
            return IconCrawler.GetBitmapByName(Name);
        }

        //Helper
        private static string GetResourceText(string resourceName)
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            string[] resourceNames = asm.GetManifestResourceNames();
            // Scans every manifest resource name because the match ignores case, which a direct
            // GetManifestResourceStream lookup by name would not.
            for (int i = 0; i < resourceNames.Length; ++i)
            {
                if (string.Compare(resourceName, resourceNames[i], StringComparison.OrdinalIgnoreCase) == 0)
                {
                    using (StreamReader resourceReader = new StreamReader(asm.GetManifestResourceStream(resourceNames[i])))
                    {
                        if (resourceReader != null)
                        {
                            return resourceReader.ReadToEnd();
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Makes Office re-query the callbacks of all controls, such as GetToggleState and GetText;
        /// InvalidateControl does the same for a single control Id.
        /// </summary>
        public static void Invalidate()
        {
            thisRibbon.Invalidate();
        }
        public static void InvalidateControl(string ID)
        {
            thisRibbon.InvalidateControl(ID);
        }

        #region Properties

        /// <summary>
        /// The private setters mean only this class changes these values, while other code can read
        /// them.
        /// </summary>
        public static bool UseSelection
        {
            get { return _UseSelection; }
            private set { _UseSelection = value; }
        }

        public static long RowHeight
        {
            get { return _RowHeight; }
            private set { _RowHeight = value; }
        }

        public static long ColumnWidth
        {
            get { return _ColumnWidth; }
            private set { _ColumnWidth = value; }
        }

        #endregion
    }
}
