/*
 * Declares the COM callback through which Office passes a ribbon id and gets back an add-in's
 * custom UI markup as a string. Both the id and the result cross as BSTR.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
    [ComImport]
    [Guid("000C0396-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface IRibbonExtensibility
    {
        /// <summary>
        /// Callback for the Ribbon user interface control XML stream.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1)]
        string GetCustomUI([In, MarshalAs(UnmanagedType.BStr)] string RibbonID);
    }
}
