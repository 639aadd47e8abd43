/*
 * Declares the Office COM interface for one node in a custom XML part. It exposes the node's
 * attributes, children, last child, base name and settable value, and it can append a child or
 * delete itself. No member has a managed body: InternalCall passes each call to the COM object.
 * The MarshalAs attributes carry strings as BSTR and nodes or node collections as COM interface
 * pointers. A node reaches its relatives through Attributes and ChildNodes, which return the
 * CustomXMLNodes collection, and through LastChild, which returns another node.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{

    [ComImport]
    [Guid("000CDB04-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface CustomXMLNode : _IMsoDispObj
    {
        [DispId(1610809345)]
        CustomXMLNodes Attributes
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809345)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610809346)]
        string BaseName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809346)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610809347)]
        CustomXMLNodes ChildNodes
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809347)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610809349)]
        CustomXMLNode LastChild
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809349)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// NodeValue is the only writable property here, and its setter takes the new value as a
        /// BSTR.
        /// </summary>
        [DispId(1610809353)]
        string NodeValue
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809353)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809353)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809363)]
        void AppendChildNode([In][MarshalAs(UnmanagedType.BStr)] string Name = "", [In][MarshalAs(UnmanagedType.BStr)] string NamespaceURI = "", [In] MsoCustomXMLNodeType NodeType = MsoCustomXMLNodeType.msoCustomXMLNodeElement, [In][MarshalAs(UnmanagedType.BStr)] string NodeValue = "");

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809365)]
        void Delete();
    }
}
