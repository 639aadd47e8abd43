// Stand-in for Excel's formula text: A1 references and function names, shown in capitals as Excel shows them.
using System;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Excel
{
    internal static class Formulas
    {
        // quoted text (kept) | a function name before "(" | an A1 reference, "!" before it when it names a sheet
        private static readonly Regex Token = new Regex(
            @"(""[^""]*""|'[^']*')|([A-Za-z_][A-Za-z0-9_.]*)(?=\()|(!?)(?<![A-Za-z0-9_.$])(\$?)([A-Za-z]{1,3})(\$?)([0-9]+)(?![A-Za-z0-9_.(!])");

        /// <summary>The formula with function names in capitals and each reference (row, column, $row, $column, on a named sheet) rewritten.</summary>
        internal static string Rewrite(string formula, Func<int, int, bool, bool, bool, string> reference)
        {
            return Token.Replace(formula, m => m.Groups[1].Success ? m.Value
                : m.Groups[2].Success ? m.Value.ToUpperInvariant()
                : m.Groups[3].Value + reference(int.Parse(m.Groups[7].Value), ColumnNumber(m.Groups[5].Value), m.Groups[6].Length > 0, m.Groups[4].Length > 0, m.Groups[3].Length > 0));
        }

        /// <summary>The formula as Excel shows it.</summary>
        internal static string Normalize(string formula)
        {
            return Rewrite(formula, (row, column, absRow, absColumn, qualified) => Address(row, column, absRow, absColumn));
        }

        /// <summary>The formula after rows (or columns) first..first+count-1 of its sheet were deleted: later ones move up, deleted ones are #REF!.</summary>
        internal static string Shift(string formula, bool columns, int first, int count)
        {
            return Rewrite(formula, (row, column, absRow, absColumn, qualified) =>
            {
                int at = columns ? column : row;
                // References with a sheet name never move, and the two ends of a range move
                // separately: deleting row 10 turns A1:A10 into A1:#REF!, where Excel gives A1:A9.
                if (qualified || at < first) return Address(row, column, absRow, absColumn);
                if (at < first + count) return "#REF!";
                return columns ? Address(row, column - count, absRow, absColumn) : Address(row - count, column, absRow, absColumn);
            });
        }

        internal static string Address(int row, int column, bool absRow, bool absColumn)
        {
            var name = "";
            for (int c = column; c > 0; c = (c - 1) / 26) name = (char)('A' + (c - 1) % 26) + name;
            return (absColumn ? "$" : "") + name + (absRow ? "$" : "") + row;
        }

        internal static int ColumnNumber(string name)
        {
            int column = 0;
            foreach (var ch in name.ToUpperInvariant()) column = column * 26 + ch - 'A' + 1;
            return column;
        }
    }
}
