// Stand-in for Office core's custom XML parts of a document, held in System.Xml.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Microsoft.Office.Core
{
    public class CustomXMLParts : IEnumerable
    {
        /// <summary>
        /// Starts empty here; in Word, a document's collection already holds its built-in property
        /// parts.
        /// </summary>
        private readonly List<CustomXMLPart> parts = new List<CustomXMLPart>();

        /// <summary>
        /// Malformed XML throws an XmlException from LoadXml here; Office reports it as a
        /// COMException.
        /// </summary>
        public CustomXMLPart Add(string XML = "")
        {
            var part = new CustomXMLPart(parts, XML);
            parts.Add(part);
            return part;
        }

        /// <summary>A part read back from a document file, under its stored Id.</summary>
        internal void Add(string Id, string XML)
        {
            Add(XML).Id = Id;
        }

        public CustomXMLPart SelectByID(string Id)
        {
            return parts.FirstOrDefault(p => p.Id == Id);
        }

        public IEnumerator GetEnumerator()
        {
            return parts.ToList().GetEnumerator();
        }
    }

    public class CustomXMLPart
    {
        private readonly List<CustomXMLPart> owner;
        private readonly XmlDocument xml = new XmlDocument();

        internal CustomXMLPart(List<CustomXMLPart> owner, string text)
        {
            this.owner = owner;
            if (text != "") xml.LoadXml(text);
        }

        public string Id { get; internal set; } = "{" + Guid.NewGuid().ToString().ToUpperInvariant() + "}";

        public string XML => xml.OuterXml;

        public CustomXMLNode DocumentElement => CustomXMLNodeClass.Wrap(xml.DocumentElement);

        /// <summary>
        /// No namespace manager is passed, so an XPath with a prefix throws here; Office resolves
        /// prefixes through the part's NamespaceManager.
        /// </summary>
        public CustomXMLNodes SelectNodes(string XPath)
        {
            return new CustomXMLNodesClass(xml.SelectNodes(XPath).Cast<XmlNode>());
        }

        public void Delete()
        {
            owner.Remove(this);
        }
    }

    public class CustomXMLNodeClass : CustomXMLNode
    {
        private readonly XmlNode node;

        private CustomXMLNodeClass(XmlNode node)
        {
            this.node = node;
        }

        internal static CustomXMLNode Wrap(XmlNode node)
        {
            return node == null ? null : new CustomXMLNodeClass(node);
        }

        public CustomXMLNodes Attributes => new CustomXMLNodesClass(node.Attributes?.Cast<XmlNode>() ?? Enumerable.Empty<XmlNode>());

        public string BaseName => node.LocalName;

        public CustomXMLNodes ChildNodes => new CustomXMLNodesClass(node.ChildNodes.Cast<XmlNode>());

        public CustomXMLNode LastChild => Wrap(node.LastChild);

        /// <summary>An element's text, an attribute's or a text node's value.</summary>
        public string NodeValue
        {
            get { return node is XmlElement ? node.InnerText : node.Value; }
            set
            {
                if (node is XmlElement) node.InnerText = value;
                else node.Value = value;
            }
        }

        public void AppendChildNode(string Name = "", string NamespaceURI = "", MsoCustomXMLNodeType NodeType = MsoCustomXMLNodeType.msoCustomXMLNodeElement, string NodeValue = "")
        {
            var doc = node.OwnerDocument;
            switch (NodeType)
            {
                case MsoCustomXMLNodeType.msoCustomXMLNodeAttribute:
                    var attribute = doc.CreateAttribute(Name, NamespaceURI);
                    attribute.Value = NodeValue;
                    node.Attributes.Append(attribute);
                    break;
                case MsoCustomXMLNodeType.msoCustomXMLNodeText:
                    node.AppendChild(doc.CreateTextNode(NodeValue));
                    break;
                default:
                    var element = doc.CreateElement(Name, NamespaceURI);
                    if (NodeValue != "") element.InnerText = NodeValue;
                    node.AppendChild(element);
                    break;
            }
        }

        public void Delete()
        {
            if (node is XmlAttribute attribute) attribute.OwnerElement.Attributes.Remove(attribute);
            else node.ParentNode.RemoveChild(node);
        }
    }

    /// <summary>A list of nodes as they were when asked for (deleting them while going through it is safe).</summary>
    public class CustomXMLNodesClass : CustomXMLNodes
    {
        private readonly List<CustomXMLNode> nodes;

        internal CustomXMLNodesClass(IEnumerable<XmlNode> nodes)
        {
            this.nodes = nodes.Select(CustomXMLNodeClass.Wrap).ToList();
        }

        public IEnumerator GetEnumerator()
        {
            return nodes.GetEnumerator();
        }
    }
}
