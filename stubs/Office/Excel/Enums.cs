// Stand-in for Excel's interop enums that the Excel add-in names; Office's numbers.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlSheetVisibility
    {
        xlSheetVisible = -1,
        xlSheetHidden = 0,
        xlSheetVeryHidden = 2
    }

    public enum XlWindowState
    {
        xlMaximized = -4137,
        xlNormal = -4143
    }

    public enum XlReferenceStyle
    {
        xlA1 = 1,
        xlR1C1 = -4150
    }

    public enum XlReferenceType
    {
        xlAbsolute = 1,
        xlAbsRowRelColumn = 2,
        xlRelRowAbsColumn = 3,
        xlRelative = 4
    }

    /// <summary>
    /// Only the formulas kind exists here; Excel's XlCellType also has blanks, constants, visible
    /// cells and others.
    /// </summary>
    public enum XlCellType
    {
        xlCellTypeFormulas = -4123
    }

    public enum XlFormatConditionType
    {
        xlExpression = 2,
        xlDatabar = 4
    }

    public enum XlRgbColor
    {
        rgbDarkBlue = 9109504,
        rgbLightBlue = 15128749
    }
}
