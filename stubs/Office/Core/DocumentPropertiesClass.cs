// Stand-in for Office core's document properties: a document's custom properties, by name or number.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Core
{
    public class DocumentPropertiesClass : DocumentProperties
    {
        internal readonly List<DocumentPropertyClass> Items = new List<DocumentPropertyClass>();

        /// <summary>A property by name (any case) or number; a missing one throws, as in Office.</summary>
        public DocumentProperty this[object Index]
        {
            get
            {
                var property = Index is int i ? Items.ElementAtOrDefault(i - 1) : Find(Index as string);
                return property ?? throw new ArgumentException("Der Wert liegt außerhalb des erwarteten Bereichs.");
            }
        }

        /// <summary>
        /// LinkToContent and LinkSource are ignored here; Office links the property to the named
        /// content of the document when LinkToContent is true.
        /// </summary>
        public DocumentProperty Add(string Name, bool LinkToContent, object Type = null, object Value = null, object LinkSource = null)
        {
            if (Find(Name) != null) throw new ArgumentException("Der Wert liegt außerhalb des erwarteten Bereichs.");
            var property = new DocumentPropertyClass(this, Name, Type is MsoDocProperties t ? t : MsoDocProperties.msoPropertyTypeString);
            property.Value = Value;
            Items.Add(property);
            return property;
        }

        public IEnumerator GetEnumerator()
        {
            return Items.ToList().GetEnumerator();
        }

        private DocumentPropertyClass Find(string name)
        {
            return Items.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>A custom property; its value keeps the property's type (a number stored as text reads back as text).</summary>
    public class DocumentPropertyClass : DocumentProperty
    {
        private readonly DocumentPropertiesClass owner;
        private readonly MsoDocProperties type;
        private object value;

        internal DocumentPropertyClass(DocumentPropertiesClass owner, string name, MsoDocProperties type)
        {
            this.owner = owner;
            this.type = type;
            Name = name;
        }

        internal string Name { get; }

        public object Value
        {
            get { return value; }
            set
            {
                switch (type)
                {
                    case MsoDocProperties.msoPropertyTypeNumber: this.value = Convert.ToInt32(value); break;
                    case MsoDocProperties.msoPropertyTypeBoolean: this.value = Convert.ToBoolean(value); break;
                    case MsoDocProperties.msoPropertyTypeDate: this.value = Convert.ToDateTime(value); break;
                    case MsoDocProperties.msoPropertyTypeFloat: this.value = Convert.ToDouble(value); break;
                    default: this.value = Convert.ToString(value); break;
                }
            }
        }

        public void Delete()
        {
            owner.Items.Remove(this);
        }
    }
}
