/*
 * Declares the COM collection of a document's properties, read through an indexer with a VARIANT
 * index and extended through Add.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
    [Guid("2DF8D04D-5BFA-101B-BDE5-00AA0044DE52")]
    [ComImport]
    [TypeIdentifier]
    public interface DocumentProperties : System.Collections.IEnumerable
    {
        [DispId(0)]
        DocumentProperty this[[In,MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [LCIDConversion(1)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [LCIDConversion(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DocumentProperty Add([In,MarshalAs(UnmanagedType.BStr)] string Name, [In] bool LinkToContent, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Type, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Value, [In][Optional][MarshalAs(UnmanagedType.Struct)] object LinkSource);
    }
}
