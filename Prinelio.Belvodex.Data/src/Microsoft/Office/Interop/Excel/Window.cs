/*
 * Declares a late-bound Excel window interface that exposes only its native window handle.
 * TaskPaneHandler compares this handle to tell whether an existing pane belongs to the same
 * window.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeIdentifier, Guid("00020893-0000-0000-C000-000000000046"),
     InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Window
    {
        [DispId(0x79e)]
        int Hwnd
        {
            [DispId(0x79e), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }
    }
}
