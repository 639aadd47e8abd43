/*
 * Keeps a set of abbreviations as a sorted map from short name to long name and moves it between
 * an XML file, a custom XML part inside the active Word document, and foreach enumeration as
 * Abbreviation objects. The document part is found through a custom document property named
 * "AbbreviationID" that holds the part's Id: LoadID reads it into _id, StoreID writes it and
 * RemoveID deletes it. StoreInDocument and LoadFromDocument call LoadID themselves, but
 * RemoveFromDocument uses whatever _id already holds, so it only finds the part after a load or
 * store has set _id.
 */
using Microsoft.Office.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace prinelio.belvodex.Word.Classes
{
    class Abbreviations : IEnumerable
    {
        /// <summary>
        /// Keys are short names and values long names; the sorted dictionary makes export, document
        /// storage and enumeration all come out in key order.
        /// </summary>
        private SortedDictionary<string, string> _abbreviations;
        /// <summary>
        /// Id of the custom XML part in the active document; set to an empty string when the
        /// property cannot be read.
        /// </summary>
        private string _id;

        public Abbreviations()
        {
            _abbreviations = new SortedDictionary<string, string>();

        }

        /// <summary>
        /// Works as add-or-replace: adding "ABC" with "first" and then "ABC" with "second" leaves
        /// one entry whose long name is "second".
        /// </summary>
        public void AddItem(Abbreviation item)
        {
            if (!ItemExists(item))
            {
                _abbreviations.Add(item.ShortName, item.LongName);
            }
            else
            {
                _abbreviations[item.ShortName] = item.LongName;
            }
        }

        /// <summary>
        /// Matches on the short name only, so the long name passed in is ignored; an absent short
        /// name is a no-op.
        /// </summary>
        public void RemoveItem(Abbreviation item)
        {
            if (ItemExists(item))
            {
                _abbreviations.Remove(item.ShortName);
            }
        }
        
        public void RemoveAllItems()
        {
            _abbreviations.Clear();
        }

        /// <summary>
        /// Compares short names only; a null short name makes ContainsKey throw.
        /// </summary>
        public bool ItemExists(Abbreviation item)
        {
            bool returnValue = false;
            if (_abbreviations.ContainsKey(item.ShortName))
            {
                returnValue = true;
            }

            return returnValue;
        }

        public int Count
        {
            get
            {
                return _abbreviations.Count;
            }
        }

        /// <summary>
        /// Copies the pairs into a list so the file holds a serialized List of Abbreviation, the
        /// same shape Import reads back.
        /// </summary>
        public void Export(string filename)
        {
            List<Abbreviation> items = new List<Abbreviation>(_abbreviations.Count);
            foreach (string key in _abbreviations.Keys)
            {
                items.Add(new Abbreviation(key, _abbreviations[key]));
            }

            XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<Abbreviation>));
            StringWriter textWriter = new StringWriter();
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            // Mapping the empty prefix to the empty namespace keeps the serializer from adding its
            // default xsi and xsd declarations to the root.
            namespaces.Add("", "");
            xmlSerializer.Serialize(textWriter, items, namespaces);

            // This StreamWriter constructor overwrites an existing file; WriteLine emits the
            // StringWriter's text followed by a newline.
            StreamWriter writer = new StreamWriter(filename);
            writer.WriteLine(textWriter);
            writer.Close();
        }

        public void Import(string filename)
        {
            FileInfo fi = new FileInfo(filename);
            // A missing file leaves the current entries untouched.
            if (fi.Exists)
            {
                using StreamReader reader = new StreamReader(filename);
                
                XmlSerializer XMLSerializer = new XmlSerializer(typeof(List<Abbreviation>));
                StringReader stringReader = new StringReader(reader.ReadToEnd());
                List<Abbreviation> readerItems = (List<Abbreviation>)XMLSerializer.Deserialize(stringReader);
                // Clearing happens only after deserialization succeeds, so malformed XML throws
                // with the old entries still in place; repeated short names in the file collapse
                // to the last one through AddItem.
                RemoveAllItems();

                foreach (Abbreviation item in readerItems)
                {
                    Abbreviation newItem = new Abbreviation();
                    newItem.ShortName = item.ShortName;
                    newItem.LongName = item.LongName;
                    AddItem(newItem);
                }
                
                reader.Close();
            }
        }
        
        /// <summary>
        /// The property indexer throws when "AbbreviationID" does not exist yet, so the catch
        /// creates it as a string property not linked to document content.
        /// </summary>
        public void StoreID()
        {
            // store _id in the document's custom properties
            try
            {
                Globals.ThisAddIn.Application.ActiveDocument.CustomDocumentProperties["AbbreviationID"].Value = _id;
            }
            catch (Exception)
            {
                Globals.ThisAddIn.Application.ActiveDocument.CustomDocumentProperties.Add("AbbreviationID", false, MsoDocProperties.msoPropertyTypeString, _id);
            }
        }

        public void RemoveID()
        {
            // remove _id from the document's custom properties
            Globals.ThisAddIn.Application.ActiveDocument.CustomDocumentProperties["AbbreviationID"].Delete();
        }

        /// <summary>
        /// Any failure to read the property, including its absence, leaves _id empty, which matches
        /// no part.
        /// </summary>
        public void LoadID()
        {
            // load _id from the document's custom properties
            try
            {
                this._id = Globals.ThisAddIn.Application.ActiveDocument.CustomDocumentProperties["AbbreviationID"].Value;
            }
            catch (Exception)
            {
                this._id = "";
            }
        }

        /// <summary>
        /// An empty or stale _id finds no part, so a new part rooted at &lt;Abbreviations/&gt; is
        /// created and its Id saved; an existing part is emptied of children and root attributes
        /// and then rewritten.
        /// </summary>
        public void StoreInDocument()
        {
            this.LoadID();
            Microsoft.Office.Interop.Word.Document thisDocument = Globals.ThisAddIn.Application.ActiveDocument;
            CustomXMLPart thisPart = null;
            
            foreach (CustomXMLPart xmlPart in thisDocument.CustomXMLParts)
            {
                if (xmlPart.Id == this._id)
                {
                    thisPart = thisDocument.CustomXMLParts.SelectByID(this._id);
                }
            }
            
            if (thisPart == null)
            {
                thisPart = thisDocument.CustomXMLParts.Add("<Abbreviations/>");
                this._id = thisPart.Id;
                this.StoreID();
            }
            else            
            {
                foreach (CustomXMLNode node in thisPart.DocumentElement.ChildNodes)
                {
                    node.Delete();
                }
                foreach (CustomXMLNode node in thisPart.DocumentElement.Attributes)
                {
                    node.Delete();
                }
            }
            
            foreach (KeyValuePair<string, string> kvp in this._abbreviations)
            {
                // Each entry becomes an Item element whose text is the short name, and the two
                // following calls add ShortName and LongName attributes to that just-appended Item
                // through LastChild.
                thisPart.DocumentElement.AppendChildNode("Item", "", MsoCustomXMLNodeType.msoCustomXMLNodeElement, kvp.Key);
                thisPart.DocumentElement.LastChild.AppendChildNode("ShortName", "", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, kvp.Key);
                thisPart.DocumentElement.LastChild.AppendChildNode("LongName", "", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, kvp.Value);
            }
        }
        
        /// <summary>
        /// Adds to the current entries without clearing them, so document entries overwrite
        /// matching short names and other entries stay.
        /// </summary>
        public void LoadFromDocument()
        {
            Microsoft.Office.Interop.Word.Document thisDocument = Globals.ThisAddIn.Application.ActiveDocument;
            CustomXMLPart thisPart = null;
            this.LoadID();
                                                          
            foreach (CustomXMLPart xmlPart in thisDocument.CustomXMLParts)
            {
                if (xmlPart.Id == this._id)
                {
                    thisPart = thisDocument.CustomXMLParts.SelectByID(this._id);
                }
            }
                        
            if (thisPart != null)
            {
                // The //Item query matches Item elements at any depth, not only children of the
                // root.
                foreach (CustomXMLNode node in thisPart.SelectNodes("//Item"))
                {
                    Abbreviation item = new Abbreviation();
                    foreach (CustomXMLNode Attribute in node.Attributes)
                    {
                        // Attributes other than ShortName and LongName are ignored.
                        switch (Attribute.BaseName)
                        {
                            case "ShortName":
                                item.ShortName = Attribute.NodeValue;
                                break;
                            case "LongName":
                                item.LongName = Attribute.NodeValue;
                                break;
                        }
                    }
                    this.AddItem(item);
                    item = null;
                }
            }
        }
        
        /// <summary>
        /// Deletes the matching part and then the ID property.
        /// </summary>
        public void RemoveFromDocument()
        {
            Microsoft.Office.Interop.Word.Document thisDocument = Globals.ThisAddIn.Application.ActiveDocument;
                        
            foreach (CustomXMLPart xmlPart in thisDocument.CustomXMLParts)
            {
                if (xmlPart.Id == this._id)
                {
                    xmlPart.Delete();
                    this.RemoveID();
                }
            }
        }
        
        /// <summary>
        /// Allows use of foreach
        /// </summary>
        /// <returns></returns>
        public IEnumerator GetEnumerator()
        {
            // Each step yields a new Abbreviation built from the pair, so changing a yielded item
            // does not change the collection.
            foreach (KeyValuePair<string, string> kvp in _abbreviations)
            {
                Abbreviation item = new Abbreviation();
                item.ShortName = kvp.Key;
                item.LongName = kvp.Value;
                yield return item;
            }
        }
    }
}
