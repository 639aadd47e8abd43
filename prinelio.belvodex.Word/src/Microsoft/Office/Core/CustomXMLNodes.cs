/*
 * Declares the COM collection of custom XML nodes. Its one member is the enumerator: DispId -4 is
 * the standard COM new-enum id, and the custom marshaler wraps the COM enumerator so that foreach
 * works over the nodes.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
    [Guid("000CDB03-0000-0000-C000-000000000046")]
    [ComImport]
    [TypeIdentifier]
    [DefaultMember("Item")]
    public interface CustomXMLNodes : _IMsoDispObj, IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }
}
