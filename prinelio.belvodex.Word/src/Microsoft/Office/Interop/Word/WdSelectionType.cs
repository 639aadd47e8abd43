namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// This enumeration indicates the type of the current selection.
    /// </summary>
    [System.Runtime.InteropServices.Guid("475FDD97-B63F-3209-8EB6-7250FE13BCDF")]
    [System.Runtime.InteropServices.TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdSelectionType")]
    public enum WdSelectionType
    {
        /// No Selection.
        wdNoSelection = 0,

        /// Selection is an insertion point.
        wdSelectionIP = 1,

        /// Normal Selection. If Selection is an INCLUDETEXT field, it is the results of the include, otherwise Selection is text.
        wdSelectionNormal = 2,

        /// Selection is a frame.
        wdSelectionFrame = 3,
        /// <summary>
        /// Selection is a column. These numbers must stay equal to Word's own, since TypeIdentifier
        /// binds this enum to Word's type library.
        /// </summary>
        wdSelectionColumn = 4,
        /// <summary>
        /// Selection is a row.
        /// </summary>
        wdSelectionRow = 5,
        /// <summary>
        /// Selection is a block.
        /// </summary>
        wdSelectionBlock = 6,

        /// Selection is in a shape and text is in inline.
        wdSelectionInlineShape = 7,

        /// Selection is in a shape using wrap style.
        wdSelectionShape = 8,
    }
}
