/*
 * Declares the ribbon handle used by an add-in. Invalidate refreshes all of its controls, and
 * InvalidateControl refreshes only the control whose id is passed as a BSTR.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
    [Guid("000C03A7-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    [ComImport]
    public interface IRibbonUI
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void Invalidate();
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void InvalidateControl([In, MarshalAs(UnmanagedType.BStr)] string ControlID);
    }
}
