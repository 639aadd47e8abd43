/*
 * Console entry point that opens a Word document or an Excel workbook through the interop objects
 * and starts the matching add-in's ThisAddIn with a host factory and host services. It then shows
 * the add-in's ribbon in a RibbonWindow. Main checks the arguments, writes the uninstall registry
 * entry, and runs the form built by StartWord or StartExcel. Each builder gives the window a
 * refresh delegate that rebuilds the view from the active document or sheet, and RibbonWindow
 * calls it after every callback and invalidation. The add-in is started before the file is opened,
 * so its startup runs with no document loaded.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Tools;
using Microsoft.Win32;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;

namespace OfficeHost
{
    /// <summary>
    /// Does the host's part for the add-ins on the Office stand-in: opens FILE, starts the add-in through its ThisAddIn,
    /// and shows its ribbon above the document's paragraphs or the active sheet's cells.
    /// Usage: OfficeHost Word FILE | OfficeHost Excel FILE
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            // Exactly two arguments are accepted, and the first must be Word or Excel with that
            // exact case; anything else prints usage and exits with code 2.
            if (args.Length != 2 || (args[0] != "Word" && args[0] != "Excel"))
            {
                Console.Error.WriteLine("Aufruf: OfficeHost Word|Excel DATEI");
                return 2;
            }
            RegisterProduct();
            // Application.Run blocks until the window closes, after which Main returns 0; the file
            // path is made absolute before the application opens it.
            Application.Run(args[0] == "Word" ? StartWord(Path.GetFullPath(args[1])) : StartExcel(Path.GetFullPath(args[1])));
            return 0;
        }

        /// <summary>As the installer does: the About dialog reads the installed version under the uninstall key.</summary>
        private static void RegisterProduct()
        {
            try
            {
                // CreateSubKey also opens an existing key, so repeated starts overwrite the same
                // two values.
                using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\PrinelioBelvodex"))
                {
                    key.SetValue("DisplayName", "Prinelio Office eXtension");
                    key.SetValue("DisplayVersion", typeof(Program).Assembly.GetName().Version.ToString(3));
                }
            }
            catch (Exception e) when (e is UnauthorizedAccessException || e is System.Security.SecurityException) // LocalMachine is root's: the host opens all the same (README)
            {
                // Only access failures are caught here; any other registry exception ends Main.
                Console.Error.WriteLine("Produkt nicht registriert (als root starten oder MONO_REGISTRY_PATH setzen): " + e.Message);
            }
        }

        private static Form StartWord(string file)
        {
            var app = new Word.Application();
            var addIn = new prinelio.belvodex.Word.ThisAddIn(new HostFactory(), new HostServices(app));
            addIn.Start();
            app.Documents.Open(file);

            var paragraphs = new ListView { View = View.Details, FullRowSelect = true, GridLines = true, MultiSelect = false };
            paragraphs.SelectedIndexChanged += (sender, e) => // a clicked row selects its paragraph in the document
            {
                // Word's Paragraphs collection is 1-based, so list row 0 selects paragraph 1; the
                // count check skips the moment when no row is selected.
                if (paragraphs.SelectedIndices.Count == 1) app.ActiveDocument.Paragraphs[paragraphs.SelectedIndices[0] + 1].Range.Select();
            };
            paragraphs.Columns.Add("Abschnitt", 80);
            paragraphs.Columns.Add("Formatvorlage", 160);
            paragraphs.Columns.Add("Text", 560);
            paragraphs.Columns.Add("Bilder und Steuerelemente", 400);
            var status = new StatusBar();
            // The refresh delegate clears the list and refills it from the active document on
            // every call.
            var window = new RibbonWindow(addIn.RibbonExtensibility, "Microsoft.Word.Document", "Word – " + Path.GetFileName(file), paragraphs, () =>
            {
                var document = app.ActiveDocument;
                paragraphs.Items.Clear();
                // Section numbers start at 1 and advance after any paragraph whose text ends in a
                // form feed, so rows after the first such paragraph show 2.
                int section = 1;
                foreach (Word.Paragraph paragraph in document.Paragraphs)
                {
                    string text = paragraph.Range.Text;
                    // Each inline shape contributes its type, linked source (blank when unlinked)
                    // and scale; each content control contributes its title, text and lock flags.
                    var elements = paragraph.Range.InlineShapes.Cast<Word.InlineShape>().Select(shape =>
                            $"{shape.Type} {shape.LinkFormat?.SourceFullName} {shape.ScaleWidth} %")
                        .Concat(paragraph.Range.ContentControls.Cast<Word.ContentControl>().Select(control =>
                            $"[{control.Title}: {control.Range.Text}]" + (control.LockContentControl ? " gesperrt" : "") + (control.LockContents ? " Inhalt gesperrt" : "")));
                    paragraphs.Items.Add(new ListViewItem(new[] { section.ToString(), ((Word.Style)paragraph.Range.Style).NameLocal,
                        (paragraph.Range.ListFormat.ListString + " " + text.TrimEnd('\r', '\f').Replace('\u0001', '▣')).Trim(), string.Join("; ", elements) }));
                    if (text.EndsWith("\f")) section++;
                }
                var zoom = app.ActiveWindow.View.Zoom;
                // The master-list part is appended only when ActiveMasterList is not null.
                status.Text = $"{document.Name} · Zoom {zoom.Percentage} % · Seitenzeilen {zoom.PageRows} · Seitenspalten {zoom.PageColumns} · Fenster {app.Width}×{app.Height} ({app.WindowState})"
                    + (app.ActiveMasterList == null ? "" : " · Literatur-Masterliste " + app.ActiveMasterList);
            });
            window.Controls.Add(status);
            return window;
        }

        private static Form StartExcel(string file)
        {
            var app = new Excel.ApplicationClass();
            var addIn = new prinelio.belvodex.Excel.ThisAddIn(new HostFactory(), new HostServices(app));
            addIn.Start();
            app.Workbooks.Open(file);

            var cells = new DataGridView { ReadOnly = true, AllowUserToAddRows = false, RowHeadersWidth = 50 };
            var status = new StatusBar();
            // The sheets text is captured by showSelection and rewritten on each refresh, so the
            // status bar always prefixes the latest sheet list.
            string sheets = "";
            Action showSelection = () => status.Text = sheets + " · Auswahl " + ((Excel.Range)app.Selection).get_Address(false, false, Excel.XlReferenceStyle.xlA1, null, null);
            cells.MouseUp += (sender, e) => // the marked cells become the sheet's selection
            {
                // The bounding rectangle of the marked cells becomes a single range: marking B2
                // and D5 selects B2:D5, even if C3 was not marked.
                var marked = cells.SelectedCells.Cast<DataGridViewCell>().ToList();
                if (marked.Count == 0) return;
                // Maps a grid position to an A1 reference through the column header, so row index
                // 2 in column B gives B3.
                Func<int, int, string> cell = (row, column) => cells.Columns[column].HeaderText + (row + 1);
                ((Excel.WorksheetClass)app.ActiveSheet).Range(cell(marked.Min(c => c.RowIndex), marked.Min(c => c.ColumnIndex)) + ":" + cell(marked.Max(c => c.RowIndex), marked.Max(c => c.ColumnIndex))).Select();
                showSelection();
            };
            var window = new RibbonWindow(addIn.RibbonExtensibility, "Microsoft.Excel.Workbook", "Excel – " + Path.GetFileName(file), cells, () =>
            {
                var sheet = (Excel.WorksheetClass)app.ActiveSheet;
                // ToText yields lines of tab-separated values; the widest line sets the column
                // count, which is at least 1.
                var rows = sheet.ToText().Split('\n').Select(line => line.Split('\t')).ToList();
                int columns = Math.Max(rows.Max(row => row.Length), 1);
                cells.Rows.Clear();
                cells.ColumnCount = columns;
                for (int c = 1; c <= columns; c++)
                {
                    // The column letters come from the row-1 address with its trailing 1 removed,
                    // so AB1 becomes AB.
                    cells.Columns[c - 1].HeaderText = sheet.Cell(1, c).get_Address(false, false, Excel.XlReferenceStyle.xlA1, null, null).TrimEnd('1');
                    // The width in character units times 7 plus 5 gives the pixel width used here;
                    // for example, width 10 gives 75.
                    cells.Columns[c - 1].Width = (int)(sheet.Cell(1, c).ColumnWidth * 7 + 5);
                }
                for (int r = 1; r <= rows.Count; r++)
                {
                    var row = cells.Rows[cells.Rows.Add(rows[r - 1].Cast<object>().ToArray())];
                    row.HeaderCell.Value = r.ToString();
                    // The height in points times 4/3 gives pixels, with a floor of 2; for example,
                    // 15 points gives 20.
                    row.Height = Math.Max((int)(sheet.Cell(r, 1).RowHeight * 4 / 3), 2);
                    // Cells that have any conditional format are tinted light blue.
                    for (int c = 1; c <= columns; c++)
                        if (sheet.Cell(r, c).FormatConditions.Count > 0) row.Cells[c - 1].Style.BackColor = Color.LightBlue;
                }
                // Lists every worksheet, marking hidden sheets and the active sheet, which is
                // found by matching names.
                sheets = "Blätter: " + string.Join(", ", app.Sheets.Cast<Excel.Worksheet>().Select(s =>
                    s.Name + (s.Visible == Excel.XlSheetVisibility.xlSheetVisible ? "" : " (ausgeblendet)") + (s.Name == sheet.Name ? " [aktiv]" : "")))
                    + $" · Fenster {app.Width}×{app.Height} ({app.WindowState})";
                showSelection();
            });
            window.Controls.Add(status);
            return window;
        }
    }
}
