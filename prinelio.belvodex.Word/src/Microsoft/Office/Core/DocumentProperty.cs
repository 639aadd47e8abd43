/*
 * Declares one COM document property with Delete and a read-write Value, carried as a VARIANT,
 * which is also its default member.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
    [ComImport]
    [Guid("2DF8D04E-5BFA-101B-BDE5-00AA0044DE52")]
    [TypeIdentifier]
    [DefaultMember("Value")]
    public interface DocumentProperty
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();

        [DispId(0)]
        object Value
        {
            // LCIDConversion(0) inserts the locale id as the first unmanaged argument, before the
            // new value in the setter.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [LCIDConversion(0)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [LCIDConversion(0)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
    }

}
