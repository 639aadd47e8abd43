using System;

namespace Microsoft.Office.Core
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// Office passes this to ribbon callbacks. Compare Id against the id attributes in the ribbon
    /// XML to tell controls apart.
    /// </summary>
    [ComImport()]
    [Guid("000C0395-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface IRibbonControl
    {
        /// <summary>
        /// Gets the identifier of the Ribbon user interface (UI) control.
        /// </summary>
        [DispId(1)]
        string Id
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1)]
            get;
        }
    }
}
