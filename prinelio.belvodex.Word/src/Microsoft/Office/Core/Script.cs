/*
 * Declares a COM script object whose only member, ScriptText, is read-write and carried as a BSTR.
 * With DispId 0, ScriptText is also the default member, so late-bound access to the object itself
 * reads or writes the text.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
    [Guid("000C0341-0000-0000-C000-000000000046")]
    [ComImport]
    [DefaultMember("ScriptText")]
    [TypeIdentifier]
    public interface Script : _IMsoDispObj
    {
        [DispId(0)]
        string ScriptText
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }
}
