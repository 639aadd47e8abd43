// Stand-in for Excel's format conditions of a range, with their interior and border colours.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public interface FormatConditions : IEnumerable
    {
        int Count { get; }

        dynamic this[object Index] { get; }

        dynamic Add(XlFormatConditionType Type, object Operator, object Formula1, object Formula2, object String, object TextOperator, object DateOperator, object ScopeType);

        dynamic AddDatabar();
    }

    public interface FormatCondition
    {
        int Type { get; }

        string Formula1 { get; }

        Interior Interior { get; }

        Borders Borders { get; }

        void Delete();
    }

    public interface Databar
    {
        int Type { get; }
    }

    public interface Interior
    {
        dynamic Color { get; set; }

        dynamic ThemeColor { get; set; }
    }

    public interface Borders
    {
        dynamic Color { get; set; }

        dynamic ThemeColor { get; set; }
    }

    /// <summary>The conditions that apply to any cell of a range; Add applies one to all of its cells.</summary>
    public class FormatConditionsClass : FormatConditions
    {
        private readonly WorksheetClass sheet;
        private readonly List<(int Row, int Column)> cells;

        internal FormatConditionsClass(WorksheetClass sheet, IEnumerable<(int Row, int Column)> cells)
        {
            this.sheet = sheet;
            this.cells = cells.ToList();
        }

        private List<object> List => cells.SelectMany(c => sheet.Get(c.Row, c.Column)?.Conditions ?? Enumerable.Empty<object>()).Distinct().ToList();

        public int Count => List.Count;

        /// <summary>
        /// An index outside 1..Count throws ArgumentOutOfRangeException here, not the COMException
        /// that Excel raises.
        /// </summary>
        public dynamic this[object Index] => List[System.Convert.ToInt32(Index) - 1];

        /// <summary>
        /// Only Type and Formula1 are used here; Operator, Formula2 and the other arguments are
        /// ignored, whereas Excel applies them, for example Operator for cell-value conditions.
        /// </summary>
        public dynamic Add(XlFormatConditionType Type, object Operator, object Formula1, object Formula2, object String, object TextOperator, object DateOperator, object ScopeType)
        {
            var condition = new FormatConditionClass(sheet, Type, Formulas.Normalize((string)Formula1));
            foreach (var (row, column) in cells) sheet.At(row, column).Conditions.Add(condition);
            return condition;
        }

        public dynamic AddDatabar()
        {
            var databar = new DatabarClass();
            foreach (var (row, column) in cells) sheet.At(row, column).Conditions.Add(databar);
            return databar;
        }

        public IEnumerator GetEnumerator()
        {
            return List.GetEnumerator();
        }
    }

    public class FormatConditionClass : FormatCondition
    {
        private readonly WorksheetClass sheet;

        internal FormatConditionClass(WorksheetClass sheet, XlFormatConditionType type, string formula1)
        {
            this.sheet = sheet;
            Type = type;
            Formula1 = formula1;
        }

        /// <summary>COM compares Office's int with the enum that the add-in names: the runtime binder finds this member.</summary>
        public XlFormatConditionType Type { get; private set; }

        int FormatCondition.Type => (int)Type;

        public string Formula1 { get; internal set; }

        /// <summary>
        /// Color and ThemeColor are kept as two separate values here; in Excel, setting ThemeColor
        /// also changes what Color reads.
        /// </summary>
        public Interior Interior { get; } = new ColorFormatClass();

        public Borders Borders { get; } = new ColorFormatClass();

        public void Delete()
        {
            sheet.Remove(this);
        }
    }

    /// <summary>A data bar: a condition of its own kind, without a formula.</summary>
    public class DatabarClass : Databar
    {
        /// <summary>
        /// A data bar here has only its type; Excel's Databar also has bar colour, minimum and
        /// maximum points, and Delete.
        /// </summary>
        public XlFormatConditionType Type => XlFormatConditionType.xlDatabar;

        int Databar.Type => (int)Type;
    }

    public class ColorFormatClass : Interior, Borders
    {
        public dynamic Color { get; set; }

        public dynamic ThemeColor { get; set; }
    }
}
