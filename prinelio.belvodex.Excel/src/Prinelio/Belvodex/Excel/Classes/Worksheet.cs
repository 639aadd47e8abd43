/*
 * Wraps one Excel interop worksheet and carries out ribbon commands on it: removing empty rows and
 * columns, setting sizes, toggling conditional-format highlights for formula and unlocked cells,
 * and rewriting formulas. Most public methods read the static UI.Ribbon.UseSelection flag. When it
 * is true they act on Globals.ThisAddIn.Application.Selection; otherwise they act on the wrapped
 * sheet's UsedRange. The highlight toggles add or remove a conditional format per cell, and the
 * Has… methods detect those formats by the text of their formulas. The wrapped sheet must be
 * supplied through the constructor before any member is used.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace prinelio.belvodex.Excel.Classes
{
    using Excel = Microsoft.Office.Interop.Excel;

    class Worksheet
    {
        /// <summary>
        /// Wrapped interop sheet; the parameterless constructor leaves it null, so every member
        /// below needs the other constructor.
        /// </summary>
        private Excel.Worksheet _worksheet;
        private object Missing = System.Reflection.Missing.Value; // Platzhalter für Optional-Parameter

        // Klassen-Konstruktor | Constructor
        public Worksheet()
        {
        }
        public Worksheet(Excel.Worksheet worksheet)
        {
            _worksheet = worksheet;
        }
        // Klassen-Destruktor | Destructor
        ~Worksheet()
        {
            _worksheet = null;
        }

        public string Name
        {
            // Passes straight through to the interop sheet, so renaming here renames the tab in
            // Excel.
            get => _worksheet.Name;
            set => _worksheet.Name = value;
        }

        public void RemoveEmptyRows()
        {
            // Starts at the last row of the used range and walks up to row 1. For example, a used
            // range that begins at row 3 and spans 5 rows gives 3 + 5 - 1 = 7. Walking bottom-up
            // means a deletion only shifts rows that were already checked.
            for (long i = _worksheet.UsedRange.Row + _worksheet.UsedRange.Rows.Count - 1; i > 0; i--)
            {
                // CountA over a whole sheet row counts its non-empty cells, so 0 means the row is
                // entirely blank.
                if (Globals.ThisAddIn.Application.WorksheetFunction.CountA(_worksheet.Rows[i]) == 0)
                {
                    _worksheet.Rows[i].Delete();
                }
            }

            // Second pass starts from the row count of the used range as it stands after the first
            // pass's deletions, again moving bottom-up.
            for (long i = _worksheet.UsedRange.Rows.Count; i > 0; i--)
            {
                if (Globals.ThisAddIn.Application.WorksheetFunction.CountA(_worksheet.Rows[i]) == 0)
                {
                    _worksheet.Rows[i].Delete();
                }
            }
        }

        public void RemoveEmptyColumns()
        {
            // Same bottom-up scheme as RemoveEmptyRows, over columns: first index = first used
            // column + column count - 1.
            for (long i = _worksheet.UsedRange.Column + _worksheet.UsedRange.Columns.Count - 1; i > 0; i--)
            {
                if (Globals.ThisAddIn.Application.WorksheetFunction.CountA(_worksheet.Columns[i]) == 0)
                {
                    _worksheet.Columns[i].Delete();
                }
            }

            // Second pass, bounded by the used range's column count after the first pass.
            for (long i = _worksheet.UsedRange.Columns.Count; i > 0; i--)
            {
                if (Globals.ThisAddIn.Application.WorksheetFunction.CountA(_worksheet.Columns[i]) == 0)
                {
                    _worksheet.Columns[i].Delete();
                }
            }
        }

        public void ShowUsedRange()
        {
            // Shows the column count, the row count and the absolute A1 address of the used range
            // (for example $A$1:$D$10), with German labels.
            MessageBox.Show("Spalten: " + _worksheet.UsedRange.Columns.Count + "\n" +
                " Zeilen: " + _worksheet.UsedRange.Rows.Count + "\n" +
                " Bereich: " + _worksheet.UsedRange.get_Address(Missing, Missing, Excel.XlReferenceStyle.xlA1, Missing, Missing));
        }

        public void SetRowHeight(long rowHeight)
        {
            // The flag chooses the target: the current selection when it is set, otherwise the
            // whole used range.
            if (UI.Ribbon.UseSelection)
            {
                Globals.ThisAddIn.Application.Selection.RowHeight = rowHeight;
            }
            else
            {
                _worksheet.UsedRange.RowHeight = rowHeight;
            }
        }

        public void SetColumnWidth(long columnWidth)
        {
            if (UI.Ribbon.UseSelection)
            {
                Globals.ThisAddIn.Application.Selection.ColumnWidth = columnWidth;
            }
            else
            {
                _worksheet.UsedRange.ColumnWidth = columnWidth;
            }
        }

        public void ToggleFormulaHighlight(bool isPressed)
        {
            // Selection mode checks HasFormula cell by cell and does not turn off screen updating.
            if (UI.Ribbon.UseSelection)
            {
                foreach (var _cell in Globals.ThisAddIn.Application.Selection)
                {
                    Excel.Range cell = (Excel.Range)_cell;
                    if (cell.HasFormula)
                    {
                        SetFormulaHighlight(cell, isPressed);
                    }
                }
            }
            else
            {
                // Screen updating stays off during the bulk loop; the finally block turns it back
                // on even if SpecialCells throws, which Excel does when the range holds no formula
                // cells.
                Globals.ThisAddIn.Application.ScreenUpdating = false;

                try
                {
                    // Above 500 formula cells the user must confirm before every cell gets its own
                    // condition added or removed.
                    if (_worksheet.UsedRange.SpecialCells(Excel.XlCellType.xlCellTypeFormulas, Missing).Count > 500)
                    {
                        if (MessageBox.Show((_worksheet.UsedRange.SpecialCells(Excel.XlCellType.xlCellTypeFormulas, Missing).Count).ToString() + " Zellen mit Formeln im benutzten Bereich. Wirklich alle markieren/demarkieren?", "Abfrage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            foreach (var _cell in _worksheet.UsedRange.SpecialCells(Excel.XlCellType.xlCellTypeFormulas, Missing))
                            {
                                Excel.Range cell = (Excel.Range)_cell;
                                SetFormulaHighlight(cell, isPressed);
                            }
                        }
                        else
                        {
                            // On "No", no cells change; instead the ribbon is told to invalidate
                            // the control with this id.
                            UI.Ribbon.InvalidateControl("ToggleFormulaVisibility");
                        }
                    }
                    else
                    {
                        foreach (var _cell in _worksheet.UsedRange.SpecialCells(Excel.XlCellType.xlCellTypeFormulas, Missing))
                        {
                            Excel.Range cell = (Excel.Range)_cell;
                            SetFormulaHighlight(cell, isPressed);
                        }
                    }
                }
                finally
                {
                    Globals.ThisAddIn.Application.ScreenUpdating = true;
                }
            }
        }

        private void SetFormulaHighlight(Excel.Range Cell, bool isPressed)
        {
            // Pressed adds a condition and unpressed removes it, so calling with true twice on one
            // cell adds two conditions.
            if (isPressed)
            {
                // The condition formula uses the German function name and the cell's own absolute
                // address, for example "=IstFormel($B$3)" for B3.
                string conditionalFormula = "=IstFormel(" + Cell.get_Address(Missing, Missing, Excel.XlReferenceStyle.xlA1, Missing, Missing) + ")";
                // Adds an expression-type conditional format to this one cell; every other
                // argument is left as Missing.
                Excel.FormatCondition formatCondition = Cell.FormatConditions.Add(Excel.XlFormatConditionType.xlExpression,Missing, conditionalFormula, Missing, Missing, Missing, Missing, Missing);
                formatCondition.Interior.ThemeColor = Excel.XlThemeColor.xlThemeColorDark2;
                formatCondition.Borders.ThemeColor = Excel.XlThemeColor.xlThemeColorFollowedHyperlink;
            }
            else
            {
                // Walks the conditions from the highest index down, so deleting one does not shift
                // indexes that are still to be visited.
                for (int i = Cell.FormatConditions.Count; i > 0; i--)
                {
                    if (Cell.FormatConditions[i].Type == Excel.XlFormatConditionType.xlExpression)
                    {
                        // The removal compares Formula1 against the upper-case spelling ISTFORMEL.
                        // Conditions on the cell that have other formulas are left in place.
                        string conditionalFormula = "=ISTFORMEL(" + Cell.get_Address(Missing, Missing, Excel.XlReferenceStyle.xlA1, Missing, Missing) + ")";
                        if (Cell.FormatConditions[i].Formula1 == conditionalFormula)
                        {
                            Cell.FormatConditions[i].Delete();
                        }
                    }
                }
            }
        }

        public void ToggleLockedHighlight(bool isPressed)
        {
            if (UI.Ribbon.UseSelection)
            {
                foreach (var _cell in Globals.ThisAddIn.Application.Selection)
                {
                    Excel.Range cell = (Excel.Range)_cell;
                    // Only unlocked cells are given the highlight, in selection mode and in
                    // used-range mode alike.
                    if (cell.Locked == false)
                    {
                        SetLockedHighlight(cell, isPressed);
                    }
                }
            }
            else
            {
                // Used-range mode visits every cell one at a time, with no count check and no
                // suspension of screen updating.
                foreach (var _cell in _worksheet.UsedRange)
                {
                    Excel.Range cell = (Excel.Range)_cell;
                    if (cell.Locked == false)
                    {
                        SetLockedHighlight(cell, isPressed);
                    }
                }
            }
        }

        private void SetLockedHighlight(Excel.Range Cell, bool isPressed)
        {
            if (isPressed)
            {

                // The condition is true while the cell is not protected; it is written with German
                // function names and a semicolon as the argument separator, for example
                // =NICHT(ZELLE("Schutz";$C$5)).
                string conditionalFormula = "=NICHT(ZELLE(\"Schutz\";" + Cell.get_Address(Missing, Missing, Excel.XlReferenceStyle.xlA1, Missing, Missing) + "))";
                Excel.FormatCondition formatCondition = Cell.FormatConditions.Add(Excel.XlFormatConditionType.xlExpression,Missing, conditionalFormula, Missing, Missing, Missing, Missing, Missing);
                formatCondition.Interior.Color = Excel.XlRgbColor.rgbLightBlue;
                formatCondition.Borders.Color = Excel.XlRgbColor.rgbDarkBlue;
            }
            else
            {
                // Removal mirrors SetFormulaHighlight: the loop runs from the top index down, and
                // only an expression condition whose formula text matches exactly is deleted.
                for (int i = Cell.FormatConditions.Count; i > 0; i--)
                {
                    if (Cell.FormatConditions[i].Type == Excel.XlFormatConditionType.xlExpression)
                    {
                        string conditionalFormula = "=NICHT(ZELLE(\"Schutz\";" + Cell.get_Address(Missing, Missing, Excel.XlReferenceStyle.xlA1, Missing, Missing) + "))";
                        if (Cell.FormatConditions[i].Formula1 == conditionalFormula)
                        {
                            Cell.FormatConditions[i].Delete();
                        }
                    }
                }
            }
        }

        public bool HasFormulaHighlight()
        {
            // Only the conditions reported for the used range as a whole are searched; the first
            // match returns true.
            if (_worksheet.UsedRange.FormatConditions.Count > 0)
            {
                foreach (Excel.FormatCondition condition in _worksheet.UsedRange.FormatConditions.OfType<Excel.FormatCondition>())
                {
                    // Contains is case-sensitive, so this matches only the upper-case ISTFORMEL
                    // form.
                    if (condition.Formula1.Contains("=ISTFORMEL"))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public bool HasLockedHighlight()
        {
            if (_worksheet.UsedRange.FormatConditions.Count > 0)
            {
                foreach (Excel.FormatCondition condition in _worksheet.UsedRange.FormatConditions.OfType<Excel.FormatCondition>())
                {
                    // Prefix match on the locked-cell condition, independent of the cell address
                    // that follows it.
                    if (condition.Formula1.Contains("=NICHT(ZELLE(\"Schutz\""))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        // SpecialCells einer einzelnen Zelle durchsucht den ganzen benutzten Bereich: die Zelle selbst wird dann geprüft
        private dynamic SelectedFormulaCells()
        {
            var selection = Globals.ThisAddIn.Application.Selection;
            // Callers still test HasFormula, because a single-cell selection comes back as it is,
            // formula or not.
            return selection.CountLarge == 1 ? selection : selection.SpecialCells(Excel.XlCellType.xlCellTypeFormulas);
        }

        public void ConvertFormulaToValue()
        {
            if (UI.Ribbon.UseSelection)
            {
                foreach (var _cell in SelectedFormulaCells())
                {
                    Excel.Range cell = (Excel.Range)_cell;
                    if (cell.HasFormula)
                    {
                        // Writing the current value back over the cell replaces its formula with
                        // the last computed result.
                        cell.Value = cell.Value;
                    }
                }
            }
            else
            {
                // SpecialCells already limits the loop to formula cells, so no HasFormula check is
                // needed here.
                foreach (var _cell in _worksheet.UsedRange.SpecialCells(Excel.XlCellType.xlCellTypeFormulas, Missing))
                {
                    Excel.Range cell = (Excel.Range)_cell;
                    cell.Value = cell.Value;
                }
            }
        }

        public void ConvertFormulaToRelative()
        {
            if (UI.Ribbon.UseSelection)
            {
                foreach (var _cell in SelectedFormulaCells())
                {
                    Excel.Range cell = (Excel.Range)_cell;
                    if (cell.HasFormula)
                    {
                        // Rewrites references as fully relative, still in A1 style and resolved
                        // relative to the cell itself, for example =$A$1+B$2 becomes =A1+B2.
                        cell.Formula = Globals.ThisAddIn.Application.ConvertFormula(cell.Formula, Excel.XlReferenceStyle.xlA1, Excel.XlReferenceStyle.xlA1, Excel.XlReferenceType.xlRelative, cell);
                    }
                }
            }
            else
            {
                foreach (var _cell in _worksheet.UsedRange.SpecialCells(Excel.XlCellType.xlCellTypeFormulas, Missing))
                {
                    Excel.Range cell = (Excel.Range)_cell;
                    // Same relative conversion, applied to every formula cell in the used range.
                    cell.Formula = Globals.ThisAddIn.Application.ConvertFormula(cell.Formula, Excel.XlReferenceStyle.xlA1, Excel.XlReferenceStyle.xlA1, Excel.XlReferenceType.xlRelative, cell);
                }
            }
        }

        public void ConvertFormulaToAbsoluteColumn()
        {
            if (UI.Ribbon.UseSelection)
            {
                foreach (var _cell in SelectedFormulaCells())
                {
                    Excel.Range cell = (Excel.Range)_cell;
                    if (cell.HasFormula)
                    {
                        // Relative row, absolute column: =A1+B$2 becomes =$A1+$B2.
                        cell.Formula = Globals.ThisAddIn.Application.ConvertFormula(cell.Formula, Excel.XlReferenceStyle.xlA1, Excel.XlReferenceStyle.xlA1, Excel.XlReferenceType.xlRelRowAbsColumn, cell);
                    }
                }
            }
            else
            {
                foreach (var _cell in _worksheet.UsedRange.SpecialCells(Excel.XlCellType.xlCellTypeFormulas, Missing))
                {
                    Excel.Range cell = (Excel.Range)_cell;
                    // Used-range form of the absolute-column conversion.
                    cell.Formula = Globals.ThisAddIn.Application.ConvertFormula(cell.Formula, Excel.XlReferenceStyle.xlA1, Excel.XlReferenceStyle.xlA1, Excel.XlReferenceType.xlRelRowAbsColumn, cell);
                }
            }
        }

        public void ConvertFormulaToAbsoluteRow()
        {
            if (UI.Ribbon.UseSelection)
            {
                foreach (var _cell in SelectedFormulaCells())
                {
                    Excel.Range cell = (Excel.Range)_cell;
                    if (cell.HasFormula)
                    {
                        // Absolute row, relative column: =$A1+B2 becomes =A$1+B$2.
                        cell.Formula = Globals.ThisAddIn.Application.ConvertFormula(cell.Formula, Excel.XlReferenceStyle.xlA1, Excel.XlReferenceStyle.xlA1, Excel.XlReferenceType.xlAbsRowRelColumn, cell);
                    }
                }
            }
            else
            {
                foreach (var _cell in _worksheet.UsedRange.SpecialCells(Excel.XlCellType.xlCellTypeFormulas, Missing))
                {
                    Excel.Range cell = (Excel.Range)_cell;
                    // Used-range form of the absolute-row conversion.
                    cell.Formula = Globals.ThisAddIn.Application.ConvertFormula(cell.Formula, Excel.XlReferenceStyle.xlA1, Excel.XlReferenceStyle.xlA1, Excel.XlReferenceType.xlAbsRowRelColumn, cell);
                }
            }
        }

        public void ConvertFormulaToAbsolute()
        {
            if (UI.Ribbon.UseSelection)
            {
                foreach (var _cell in SelectedFormulaCells())
                {
                    Excel.Range cell = (Excel.Range)_cell;
                    if (cell.HasFormula)
                    {
                        // Both parts absolute: =A1+$B2 becomes =$A$1+$B$2.
                        cell.Formula = Globals.ThisAddIn.Application.ConvertFormula(cell.Formula, Excel.XlReferenceStyle.xlA1, Excel.XlReferenceStyle.xlA1, Excel.XlReferenceType.xlAbsolute, cell);
                    }
                }
            }
            else
            {
                foreach (var _cell in _worksheet.UsedRange.SpecialCells(Excel.XlCellType.xlCellTypeFormulas, Missing))
                {
                    Excel.Range cell = (Excel.Range)_cell;
                    // Used-range form of the fully absolute conversion.
                    cell.Formula = Globals.ThisAddIn.Application.ConvertFormula(cell.Formula, Excel.XlReferenceStyle.xlA1, Excel.XlReferenceStyle.xlA1, Excel.XlReferenceType.xlAbsolute, cell);
                }
            }
        }
    }
}
