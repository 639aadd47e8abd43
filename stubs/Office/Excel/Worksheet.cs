// Stand-in for Excel's Worksheet: cells (value, formula with its cached value, locked, format conditions), row heights, column widths.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    public interface Worksheet
    {
        string Name { get; set; }

        XlSheetVisibility Visible { get; set; }

        Range UsedRange { get; }

        Range Rows { get; }

        Range Columns { get; }
    }

    /// <summary>
    /// A sheet. In text (the workbook file, <see cref="ToText"/>) a cell is its value, or its formula followed by "|" and
    /// the formula's cached value ("=A1*2|6"); a leading "~" marks an unlocked cell ("~", "~5").
    /// </summary>
    public class WorksheetClass : Worksheet
    {
        internal const int MaxRows = 1048576, MaxColumns = 16384;
        private readonly WorkbookClass workbook;
        private readonly Dictionary<int, double> rowHeights = new Dictionary<int, double>();
        private readonly Dictionary<int, double> columnWidths = new Dictionary<int, double>();
        private XlSheetVisibility visible;

        internal WorksheetClass(WorkbookClass workbook, string name, bool hidden)
        {
            this.workbook = workbook;
            Name = name;
            visible = hidden ? XlSheetVisibility.xlSheetHidden : XlSheetVisibility.xlSheetVisible;
            Selection = Cell(1, 1);
        }

        internal Dictionary<(int Row, int Column), CellData> Cells { get; private set; } = new Dictionary<(int Row, int Column), CellData>();

        internal RangeClass Selection { get; set; }

        internal bool IsVisible => visible == XlSheetVisibility.xlSheetVisible;

        public string Name { get; set; }

        /// <summary>COM turns the bool that the add-in assigns through dynamic into the visibility: so does this member.</summary>
        public dynamic Visible
        {
            get { return visible; }
            set
            {
                XlSheetVisibility to = value is bool shown ? (shown ? XlSheetVisibility.xlSheetVisible : XlSheetVisibility.xlSheetHidden) : (XlSheetVisibility)value;
                if (to != XlSheetVisibility.xlSheetVisible && workbook.List.All(s => s == this || !s.IsVisible))
                {
                    throw new COMException("Die Visible-Eigenschaft des Worksheet-Objekts kann nicht festgelegt werden.");
                }
                visible = to;
                if (!IsVisible && workbook.Active == this) workbook.Active = workbook.List.First(s => s.IsVisible);
            }
        }

        XlSheetVisibility Worksheet.Visible
        {
            get { return visible; }
            set { Visible = value; }
        }

        /// <summary>The cells with a value, a formula or a format (unlocked) from their first to their last row and column; A1 on an empty sheet.</summary>
        public Range UsedRange
        {
            get
            {
                var used = Cells.Where(c => c.Value.IsUsed).Select(c => c.Key).ToList();
                if (used.Count == 0) return Cell(1, 1);
                return new RangeClass(this, used.Min(c => c.Row), used.Min(c => c.Column), used.Max(c => c.Row), used.Max(c => c.Column));
            }
        }

        public Range Rows => new RangeClass(this, 1, 1, MaxRows, MaxColumns, RangeClass.Kind.Rows);

        public Range Columns => new RangeClass(this, 1, 1, MaxRows, MaxColumns, RangeClass.Kind.Columns);

        /// <summary>Host and tests: one cell.</summary>
        public RangeClass Cell(int row, int column)
        {
            return new RangeClass(this, row, column, row, column);
        }

        /// <summary>Host and tests: the range of an address ("B2", "B2:C4").</summary>
        public RangeClass Range(string address)
        {
            // A sheet name or a whole-row or whole-column address such as "A:A" is not read here,
            // unlike Excel's Range.
            var ends = address.Replace("$", "").Split(':');
            var first = CellOf(ends[0]);
            var last = CellOf(ends[ends.Length - 1]);
            return new RangeClass(this, first.Row, first.Column, last.Row, last.Column);
        }

        /// <summary>Host and tests: the sheet as text from A1 to its last used cell, as the workbook file holds it.</summary>
        public string ToText()
        {
            var used = Cells.Where(c => c.Value.IsUsed).ToList();
            int rows = used.Select(c => c.Key.Row).DefaultIfEmpty(0).Max();
            return string.Join("\n", Enumerable.Range(1, rows).Select(row =>
            {
                var inRow = used.Where(c => c.Key.Row == row).ToDictionary(c => c.Key.Column, c => c.Value);
                int columns = inRow.Keys.DefaultIfEmpty(0).Max();
                return string.Join("\t", Enumerable.Range(1, columns).Select(column => inRow.TryGetValue(column, out var cell) ? cell.ToText() : ""));
            }));
        }

        internal CellData Get(int row, int column)
        {
            Cells.TryGetValue((row, column), out var cell);
            return cell;
        }

        internal CellData At(int row, int column)
        {
            var cell = Get(row, column);
            if (cell == null) Cells[(row, column)] = cell = new CellData();
            return cell;
        }

        internal void SetText(int row, int column, string text)
        {
            var cell = new CellData { Locked = !text.StartsWith("~") };
            text = text.TrimStart('~');
            int bar = text.LastIndexOf('|');
            if (text.StartsWith("=") && bar > 0)
            {
                cell.SetFormula(text.Substring(0, bar));
                cell.Value = CellData.Parse(text.Substring(bar + 1));
            }
            else
            {
                cell.SetFormula(text);
            }
            if (cell.IsUsed) Cells[(row, column)] = cell;
        }

        /// <summary>
        /// A row without a set height is 15 points high and a column 8.43 wide whatever the font,
        /// unlike Excel, whose defaults follow the standard font.
        /// </summary>
        internal double RowHeight(int row) => rowHeights.TryGetValue(row, out var height) ? height : 15;

        internal double ColumnWidth(int column) => columnWidths.TryGetValue(column, out var width) ? width : 8.43;

        internal void SetRowHeight(int row, double height) => rowHeights[row] = height;

        internal void SetColumnWidth(int column, double width) => columnWidths[column] = width;

        /// <summary>
        /// Deletes the cells of rows r1..r2 in columns c1..c2: the cells below move up (or, shiftLeft, those to the right
        /// move left). Whole rows or columns take their heights or widths along, and the sheet's formulas follow them.
        /// </summary>
        internal void Delete(int r1, int c1, int r2, int c2, bool shiftLeft)
        {
            int count = shiftLeft ? c2 - c1 + 1 : r2 - r1 + 1, first = shiftLeft ? c1 : r1;
            var moved = new Dictionary<(int Row, int Column), CellData>();
            foreach (var entry in Cells)
            {
                var (row, column) = entry.Key;
                bool inBand = shiftLeft ? row >= r1 && row <= r2 : column >= c1 && column <= c2;
                int at = shiftLeft ? column : row;
                if (!inBand || at < first) moved[entry.Key] = entry.Value;
                else if (at >= first + count) moved[shiftLeft ? (row, column - count) : (row - count, column)] = entry.Value;
            }
            Cells = moved;
            if (shiftLeft ? r1 == 1 && r2 == MaxRows : c1 == 1 && c2 == MaxColumns)
            {
                var sizes = shiftLeft ? columnWidths : rowHeights;
                foreach (var at in sizes.Keys.Where(k => k >= first).OrderBy(k => k).ToList())
                {
                    if (at >= first + count) sizes[at - count] = sizes[at];
                    sizes.Remove(at);
                }
                // Only a delete of whole rows or columns rewrites formulas and conditions here;
                // Excel also adjusts references after a partial delete that shifts cells.
                foreach (var cell in Cells.Values)
                {
                    if (cell.Formula != null) cell.Formula = Formulas.Shift(cell.Formula, shiftLeft, first, count);
                }
                foreach (var condition in Cells.Values.SelectMany(c => c.Conditions).OfType<FormatConditionClass>().Distinct())
                {
                    condition.Formula1 = Formulas.Shift(condition.Formula1, shiftLeft, first, count);
                }
            }
        }

        internal void Remove(FormatConditionClass condition)
        {
            foreach (var cell in Cells.Values) cell.Conditions.Remove(condition);
        }

        private static (int Row, int Column) CellOf(string address)
        {
            int digits = address.IndexOfAny("0123456789".ToCharArray());
            return (int.Parse(address.Substring(digits)), Formulas.ColumnNumber(address.Substring(0, digits)));
        }
    }

    internal class CellData
    {
        public object Value;
        public string Formula;
        public bool Locked = true;
        public readonly List<object> Conditions = new List<object>();

        public bool IsBlank => Formula == null && (Value == null || "".Equals(Value));

        /// <summary>Content or a format: what Excel's used range covers.</summary>
        public bool IsUsed => !IsBlank || !Locked;

        /// <summary>A formula ("=..."), shown as Excel shows it, keeps the cached value; anything else is a constant.</summary>
        public void SetFormula(string text)
        {
            if (text.StartsWith("="))
            {
                Formula = Formulas.Normalize(text);
            }
            else
            {
                Formula = null;
                Value = Parse(text);
            }
        }

        /// <summary>The formula, or the constant as text.</summary>
        public string FormulaText => Formula ?? Convert.ToString(Value, CultureInfo.InvariantCulture);

        public string ToText()
        {
            return (Locked ? "" : "~") + (Formula == null ? FormulaText : Formula + "|" + Convert.ToString(Value, CultureInfo.InvariantCulture));
        }

        public static object Parse(string text)
        {
            if (text == "") return null;
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var number) ? (object)number : text;
        }
    }
}
