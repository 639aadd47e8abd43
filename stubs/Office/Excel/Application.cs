// Stand-in for Excel's Application with its workbooks, sheets and WorksheetFunction, all in memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Excel
{
    public interface Application
    {
        Workbooks Workbooks { get; }

        dynamic ActiveSheet { get; }

        Sheets Sheets { get; }

        dynamic Selection { get; }

        WorksheetFunction WorksheetFunction { get; }

        bool ScreenUpdating { get; set; }

        XlWindowState WindowState { get; set; }

        double Top { get; set; }

        double Left { get; set; }

        double Width { get; set; }

        double Height { get; set; }

        dynamic ConvertFormula(object Formula, XlReferenceStyle FromReferenceStyle, object ToReferenceStyle, object ToAbsolute, object RelativeTo);
    }

    public interface WorksheetFunction
    {
        double CountA(object Arg1);
    }

    public interface Workbooks
    {
        Workbook Open(string Filename);
    }

    public interface Workbook
    {
        string Name { get; }

        Sheets Sheets { get; }

        dynamic ActiveSheet { get; }
    }

    public interface Chart
    {
        string Name { get; set; }

        XlSheetVisibility Visible { get; set; }
    }

    public interface Sheets : IEnumerable
    {
        dynamic this[object Index] { get; }
    }

    public class ApplicationClass : Application, WorksheetFunction
    {
        private readonly WorkbooksClass workbooks = new WorkbooksClass();

        public Workbooks Workbooks => workbooks;

        /// <summary>The workbook opened last.</summary>
        public Workbook ActiveWorkbook => workbooks.Active;

        public dynamic ActiveSheet => workbooks.Active?.ActiveSheet;

        public Sheets Sheets => workbooks.Active?.Sheets;

        public dynamic Selection => workbooks.Active?.Active.Selection;

        public WorksheetFunction WorksheetFunction => this;

        public bool ScreenUpdating { get; set; } = true;

        public XlWindowState WindowState { get; set; } = XlWindowState.xlMaximized;

        public double Top { get; set; }

        public double Left { get; set; }

        /// <summary>
        /// The window starts at a fixed 1920 by 1040, and these properties only store what is set.
        /// In Excel they report and move the real window.
        /// </summary>
        public double Width { get; set; } = 1920;

        public double Height { get; set; } = 1040;

        /// <summary>Rewrites the formula's A1 references to the asked reference type (A1 style to A1 style).</summary>
        public dynamic ConvertFormula(object Formula, XlReferenceStyle FromReferenceStyle, object ToReferenceStyle, object ToAbsolute, object RelativeTo)
        {
            var type = (XlReferenceType)ToAbsolute;
            bool absoluteRow = type == XlReferenceType.xlAbsolute || type == XlReferenceType.xlAbsRowRelColumn;
            bool absoluteColumn = type == XlReferenceType.xlAbsolute || type == XlReferenceType.xlRelRowAbsColumn;
            // Only A1 to A1 is done here: FromReferenceStyle, ToReferenceStyle and RelativeTo are
            // ignored. Excel also converts to and from R1C1.
            return Formulas.Rewrite((string)Formula, (row, column, absRow, absColumn, qualified) => Formulas.Address(row, column, absoluteRow, absoluteColumn));
        }

        /// <summary>The number of cells in the range that are not empty.</summary>
        double WorksheetFunction.CountA(object Arg1)
        {
            return ((RangeClass)Arg1).StoredCells.Count(c => !c.Value.IsBlank);
        }
    }

    public class WorkbooksClass : Workbooks
    {
        private readonly List<WorkbookClass> books = new List<WorkbookClass>();

        internal WorkbookClass Active => books.LastOrDefault();

        /// <summary>Opens a workbook file (UTF-8 text, see <see cref="Load"/>).</summary>
        public Workbook Open(string Filename)
        {
            // This reads tab-separated text, unlike Excel, which opens workbook file formats.
            return Load(File.ReadAllText(Filename, Encoding.UTF8), Path.GetFileName(Filename));
        }

        /// <summary>
        /// Opens a workbook from text: a line "[Name]" starts a sheet ("[Name] hidden": a hidden sheet; text before
        /// the first such line goes to "Tabelle1"), then one row a line, cells separated by tabs; see WorksheetClass.
        /// The first visible sheet is active, A1 selected.
        /// </summary>
        public Workbook Load(string text, string name = "Mappe1")
        {
            var book = new WorkbookClass(name, text);
            books.Add(book);
            return book;
        }
    }

    public class WorkbookClass : Workbook, Sheets
    {
        private static readonly Regex Header = new Regex(@"^\[([^\]]+)\]( hidden)?$");
        internal readonly List<WorksheetClass> List = new List<WorksheetClass>();
        private readonly List<ChartClass> charts = new List<ChartClass>();

        internal WorkbookClass(string name, string text)
        {
            Name = name;
            var lines = text.Replace("\r\n", "\n").Split('\n');
            WorksheetClass sheet = Header.IsMatch(lines[0]) ? null : Add("Tabelle1", false);
            int row = 0;
            foreach (var line in lines)
            {
                var header = Header.Match(line);
                if (header.Success)
                {
                    sheet = Add(header.Groups[1].Value, header.Groups[2].Success);
                    row = 0;
                    continue;
                }
                row++;
                var fields = line.Split('\t');
                for (int column = 1; column <= fields.Length; column++)
                {
                    sheet.SetText(row, column, fields[column - 1]);
                }
            }
            Active = List.First(s => s.IsVisible);
        }

        public string Name { get; private set; }

        public Sheets Sheets => this;

        public dynamic ActiveSheet => Active;

        internal WorksheetClass Active { get; set; }

        /// <summary>A sheet by its name (as Excel, case-blind) or its number from 1.</summary>
        public dynamic this[object Index]
        {
            get
            {
                var sheet = Index is string name
                    ? List.FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase))
                    : List.ElementAtOrDefault(Convert.ToInt32(Index) - 1);
                return sheet ?? throw new COMException("Index außerhalb des gültigen Bereichs.");
            }
        }

        /// <summary>Host and tests: adds a chart sheet after the worksheets.</summary>
        public ChartClass AddChart(string name)
        {
            var chart = new ChartClass { Name = name };
            charts.Add(chart);
            return chart;
        }

        /// <summary>The worksheets, then the chart sheets.</summary>
        public IEnumerator GetEnumerator()
        {
            return List.Cast<object>().Concat(charts).GetEnumerator();
        }

        private WorksheetClass Add(string name, bool hidden)
        {
            var sheet = new WorksheetClass(this, name, hidden);
            List.Add(sheet);
            return sheet;
        }
    }

    /// <summary>A chart sheet: its name and visibility (no chart).</summary>
    public class ChartClass : Chart
    {
        public string Name { get; set; }

        public XlSheetVisibility Visible { get; set; } = XlSheetVisibility.xlSheetVisible;
    }
}
