/*
 * Custom XML node kinds used by AppendChildNode. Implicit steps give Attribute 2, Text 3 and CData
 * 4; ProcessingInstruction jumps to 7, which gives Comment 8 and Document 9.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoCustomXMLNodeType")]
    public enum MsoCustomXMLNodeType
    {
        msoCustomXMLNodeElement = 1,
        msoCustomXMLNodeAttribute,
        msoCustomXMLNodeText,
        msoCustomXMLNodeCData,
        msoCustomXMLNodeProcessingInstruction = 7,
        msoCustomXMLNodeComment,
        msoCustomXMLNodeDocument

    }
}
