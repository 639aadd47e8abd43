// Stand-in for Excel's Range: an area of a worksheet's cells (or the cells that SpecialCells found), its rows or its columns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport, Guid("5c0a3e1e-8d2b-4f7a-9b61-2f4e0c7d9a13")]
    public interface Range : IEnumerable
    {
        int Count { get; }

        dynamic CountLarge { get; }

        int Row { get; }

        int Column { get; }

        Range Rows { get; }

        Range Columns { get; }

        dynamic this[object RowIndex, object ColumnIndex = null] { get; }

        dynamic Value { get; set; }

        dynamic Formula { get; set; }

        dynamic HasFormula { get; }

        dynamic Locked { get; }

        dynamic RowHeight { get; set; }

        dynamic ColumnWidth { get; set; }

        FormatConditions FormatConditions { get; }

        string get_Address(object RowAbsolute, object ColumnAbsolute, XlReferenceStyle ReferenceStyle, object External, object RelativeTo);

        Range SpecialCells(XlCellType Type, object Value = null);

        dynamic Delete(object Shift = null);
    }

    public class RangeClass : Range
    {
        internal enum Kind { Cells, Rows, Columns }

        private readonly WorksheetClass sheet;
        private readonly int r1, c1, r2, c2;
        private readonly Kind kind;
        private readonly List<(int Row, int Column)> found;

        internal RangeClass(WorksheetClass sheet, int r1, int c1, int r2, int c2, Kind kind = Kind.Cells, List<(int Row, int Column)> found = null)
        {
            this.sheet = sheet;
            this.r1 = r1;
            this.c1 = c1;
            this.r2 = r2;
            this.c2 = c2;
            this.kind = kind;
            this.found = found;
        }

        /// <summary>Every cell of the range, row by row.</summary>
        private IEnumerable<(int Row, int Column)> AllCells => found ??
            Enumerable.Range(r1, r2 - r1 + 1).SelectMany(row => Enumerable.Range(c1, c2 - c1 + 1).Select(column => (row, column)));

        /// <summary>The cells of the range that the sheet holds, row by row.</summary>
        internal IEnumerable<KeyValuePair<(int Row, int Column), CellData>> StoredCells => sheet.Cells
            .Where(c => found?.Contains(c.Key) ?? (c.Key.Row >= r1 && c.Key.Row <= r2 && c.Key.Column >= c1 && c.Key.Column <= c2))
            .OrderBy(c => c.Key.Row).ThenBy(c => c.Key.Column);

        public int Count => kind == Kind.Rows ? r2 - r1 + 1 : kind == Kind.Columns ? c2 - c1 + 1 : found?.Count ?? (r2 - r1 + 1) * (c2 - c1 + 1);

        public dynamic CountLarge => Count;

        public int Row => r1;

        public int Column => c1;

        public Range Rows => new RangeClass(sheet, r1, c1, r2, c2, Kind.Rows);

        public Range Columns => new RangeClass(sheet, r1, c1, r2, c2, Kind.Columns);

        /// <summary>A row of Rows, a column of Columns, a cell of cells (by row and column, or counted row by row).</summary>
        public dynamic this[object RowIndex, object ColumnIndex = null]
        {
            get
            {
                int i = Convert.ToInt32(RowIndex) - 1;
                if (kind == Kind.Rows) return new RangeClass(sheet, r1 + i, c1, r1 + i, c2, Kind.Rows);
                if (kind == Kind.Columns) return new RangeClass(sheet, r1, c1 + i, r2, c1 + i, Kind.Columns);
                int j = IsMissing(ColumnIndex) ? i % (c2 - c1 + 1) : Convert.ToInt32(ColumnIndex) - 1;
                if (IsMissing(ColumnIndex)) i /= c2 - c1 + 1;
                return sheet.Cell(r1 + i, c1 + j);
            }
        }

        /// <summary>The first cell's value (a formula's cached value); set: a constant in every cell.</summary>
        public dynamic Value
        {
            // For a range of more than one cell this gives only the first cell's value, where
            // Excel returns a two-dimensional array.
            get { return sheet.Get(r1, c1)?.Value; }
            set
            {
                // An array value is stored whole in each cell here; Excel spreads an array's
                // elements over the cells instead.
                foreach (var (row, column) in AllCells)
                {
                    var cell = sheet.At(row, column);
                    cell.Formula = null;
                    cell.Value = value;
                }
            }
        }

        /// <summary>The first cell's formula or constant; set: a formula or constant in every cell.</summary>
        public dynamic Formula
        {
            get { return sheet.Get(r1, c1)?.FormulaText ?? ""; }
            set
            {
                foreach (var (row, column) in AllCells) sheet.At(row, column).SetFormula(Convert.ToString(value));
            }
        }

        public dynamic HasFormula => Same(AllCells.Select(c => sheet.Get(c.Row, c.Column)?.Formula != null));

        public dynamic Locked => Same(AllCells.Select(c => sheet.Get(c.Row, c.Column)?.Locked ?? true));

        public dynamic RowHeight
        {
            get { return Same(Enumerable.Range(r1, r2 - r1 + 1).Select(sheet.RowHeight)); }
            set
            {
                double height = Convert.ToDouble(value);
                if (height < 0 || height > 409) throw new COMException("Die RowHeight-Eigenschaft des Range-Objekts kann nicht festgelegt werden.");
                for (int row = r1; row <= r2; row++) sheet.SetRowHeight(row, height);
            }
        }

        public dynamic ColumnWidth
        {
            get { return Same(Enumerable.Range(c1, c2 - c1 + 1).Select(sheet.ColumnWidth)); }
            set
            {
                double width = Convert.ToDouble(value);
                if (width < 0 || width > 255) throw new COMException("Die ColumnWidth-Eigenschaft des Range-Objekts kann nicht festgelegt werden.");
                for (int column = c1; column <= c2; column++) sheet.SetColumnWidth(column, width);
            }
        }

        public FormatConditions FormatConditions => new FormatConditionsClass(sheet, AllCells);

        /// <summary>A1 style, "$" unless asked otherwise; the found cells one by one.</summary>
        public string get_Address(object RowAbsolute, object ColumnAbsolute, XlReferenceStyle ReferenceStyle, object External, object RelativeTo)
        {
            // ReferenceStyle, External and RelativeTo are ignored here, so asking for R1C1 still
            // gives A1 text; Excel would honour them.
            bool absRow = IsMissing(RowAbsolute) || (bool)RowAbsolute, absColumn = IsMissing(ColumnAbsolute) || (bool)ColumnAbsolute;
            // Each found cell is listed on its own, as in "$A$1,$A$2"; Excel merges adjacent cells
            // into areas such as "$A$1:$A$2".
            if (found != null) return string.Join(",", found.Select(c => Formulas.Address(c.Row, c.Column, absRow, absColumn)));
            var first = Formulas.Address(r1, c1, absRow, absColumn);
            return r1 == r2 && c1 == c2 ? first : first + ":" + Formulas.Address(r2, c2, absRow, absColumn);
        }

        /// <summary>The cells with formulas; as Excel, a single cell stands for the used range, and none found throws.</summary>
        public Range SpecialCells(XlCellType Type, object Value = null)
        {
            // Type and Value are ignored, so this always finds formula cells; Excel selects
            // constants, blanks and other kinds by Type.
            var area = r1 == r2 && c1 == c2 && found == null ? (RangeClass)sheet.UsedRange : this;
            var cells = area.StoredCells.Where(c => c.Value.Formula != null).Select(c => c.Key).ToList();
            if (cells.Count == 0) throw new COMException("Keine Zellen gefunden.");
            return new RangeClass(sheet, cells.Min(c => c.Row), cells.Min(c => c.Column), cells.Max(c => c.Row), cells.Max(c => c.Column), Kind.Cells, cells);
        }

        /// <summary>Deletes the cells: whole columns move the columns right of them left, anything else moves the cells below up.</summary>
        public dynamic Delete(object Shift = null)
        {
            // Shift is ignored; Excel follows xlShiftToLeft or xlShiftUp when one is given, rather
            // than deciding from the range's shape.
            sheet.Delete(r1, c1, r2, c2, r1 == 1 && r2 == WorksheetClass.MaxRows && !(c1 == 1 && c2 == WorksheetClass.MaxColumns));
            return true;
        }

        public IEnumerator GetEnumerator()
        {
            return AllCells.Select(c => sheet.Cell(c.Row, c.Column)).GetEnumerator();
        }

        /// <summary>Host and tests: selects the range on its sheet.</summary>
        public void Select()
        {
            sheet.Selection = this;
        }

        private static object Same<T>(IEnumerable<T> values)
        {
            var distinct = values.Distinct().Take(2).ToList();
            return distinct.Count == 1 ? (object)distinct[0] : null;
        }

        private static bool IsMissing(object value)
        {
            return value == null || value is Missing;
        }
    }
}
