// Stand-in for Word's interop enums that the Word add-in names; Office's numbers.
namespace Microsoft.Office.Interop.Word
{
    public enum WdWindowState
    {
        wdWindowStateNormal = 0,
        wdWindowStateMaximize = 1
    }

    public enum WdInformation
    {
        wdActiveEndSectionNumber = 2
    }

    public enum WdContentControlType
    {
        wdContentControlRichText = 0
    }

    public enum WdHeaderFooterIndex
    {
        wdHeaderFooterPrimary = 1
    }

    public enum WdInlineShapeType
    {
        wdInlineShapeEmbeddedOLEObject = 1,
        wdInlineShapeLinkedOLEObject = 2,
        wdInlineShapePicture = 3,
        wdInlineShapeLinkedPicture = 4,
        wdInlineShapeChart = 12
    }

    public enum WdReplace
    {
        wdReplaceNone = 0,
        wdReplaceOne = 1,
        wdReplaceAll = 2
    }

    /// <summary>
    /// Word's WdStyleType also has members such as wdStyleTypeList = 4; this stub leaves them out.
    /// </summary>
    public enum WdStyleType
    {
        wdStyleTypeParagraph = 1,
        wdStyleTypeCharacter = 2,
        wdStyleTypeTable = 3
    }

    public enum WdWordDialog
    {
        wdDialogInsertSymbol = 162
    }

    public enum WdCollapseDirection
    {
        wdCollapseEnd = 0,
        wdCollapseStart = 1
    }

    public enum WdExportFormat
    {
        wdExportFormatPDF = 17
    }

    public enum WdPaperSize
    {
        wdPaperA4 = 7,
        wdPaperA5 = 9
    }

    public enum WdOrientation
    {
        wdOrientPortrait = 0,
        wdOrientLandscape = 1
    }

    public enum WdVerticalAlignment
    {
        wdAlignVerticalTop = 0,
        wdAlignVerticalCenter = 1
    }
}
