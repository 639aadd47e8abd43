/*
 * Gives ribbon commands static entry points. About and SheetVisibility each open a dialog modally,
 * so the call returns only after the user closes it. CaptureFormat moves the Excel application
 * window to the screen's top-left corner and resizes it to one of three preset sizes.
 */
using prinelio.belvodex.Share.Classes;
using prinelio.belvodex.Share.Dialogs;
using Microsoft.Office.Interop.Excel;

namespace prinelio.belvodex.Excel.Classes
{
    public static class RibbonHandler
    {

        public static void About()
        {
            var about = new About();
            about.ShowDialog();
        }

        public static void SheetVisibility()
        {
            var dialog = new Dialogs.ToggleSheetVisibility();
            dialog.ShowDialog();
        }

        public static void CaptureFormat(CaptureSize captureSize)
        {
            // Each preset is scaled by this factor. For example, FullHD gives 1920 * 0.75 = 1440
            // wide and 1080 * 0.75 = 810 high, and SD gives 600 by 450.
            var captureScale = 0.75;

            // The window is put into its normal state before Top, Left, Width and Height are
            // assigned.
            Globals.ThisAddIn.Application.WindowState = XlWindowState.xlNormal;
            Globals.ThisAddIn.Application.Top = 0;
            Globals.ThisAddIn.Application.Left = 0;

            // An undefined enum value matches no case, so the window is still restored and moved
            // but keeps its size.
            switch (captureSize)
            {
                case CaptureSize.SD:
                    Globals.ThisAddIn.Application.Width = System.Convert.ToInt32(800 * captureScale);
                    Globals.ThisAddIn.Application.Height = System.Convert.ToInt32(600 * captureScale);
                    break;
                case CaptureSize.HDready:
                    Globals.ThisAddIn.Application.Width = System.Convert.ToInt32(1280 * captureScale);
                    Globals.ThisAddIn.Application.Height = System.Convert.ToInt32(720 * captureScale);
                    break;
                case CaptureSize.FullHD:
                    Globals.ThisAddIn.Application.Width = System.Convert.ToInt32(1920 * captureScale);
                    Globals.ThisAddIn.Application.Height = System.Convert.ToInt32(1080 * captureScale);
                    break;
            }
        }

        /// <summary>
        /// The values start at 1, and each one selects a single size preset in CaptureFormat.
        /// </summary>
        public enum CaptureSize
        {
            SD = 1,
            HDready = 2,
            FullHD = 3
        }
    }
}
