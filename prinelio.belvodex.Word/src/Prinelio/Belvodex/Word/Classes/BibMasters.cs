/*
 * BibMasterItem pairs a file name with an AutoLoad flag, and BibMasters holds such items in a list
 * in insertion order and lets callers use foreach over them. Duplicates are allowed, and Remove
 * takes out the first item equal to the argument; BibMasterItem defines no equality of its own, so
 * that means the same instance.
 */
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Application = Microsoft.Office.Interop.Word.Application;

namespace prinelio.belvodex.Word.Classes
{
    public class BibMasterItem
    {
        public BibMasterItem()
        {
        }

        public BibMasterItem(string filename, bool autoload)
        {
            this.FileName = filename;
            this.AutoLoad = autoload;
        }

        public string FileName { get; set; }
        public bool AutoLoad { get; set; }
    }

    public class BibMasters : IEnumerable
    {
        List<BibMasterItem> thisBibMasters = new List<BibMasterItem>();

        public int Count
        {
            get
            {
                return thisBibMasters.Count;
            }
        }

        public void Add(BibMasterItem item)
        {
            this.thisBibMasters.Add(item);
        }

        /// <summary>
        /// The cast throws InvalidCastException for any other type, while null passes the cast and
        /// is stored.
        /// </summary>
        public void Add(object item)
        {
            this.thisBibMasters.Add((BibMasterItem)item);
        }

        public void Remove(BibMasterItem item)
        {
            this.thisBibMasters.Remove(item);
        }

        public void RemoveAll()
        {
            // ToList iterates a snapshot, so removing from the live list does not invalidate the
            // enumerator.
            foreach (BibMasterItem item in thisBibMasters.ToList())
            {
                this.Remove(item);
            }
        }
        
        public IEnumerator GetEnumerator()
        {
            // Count is re-read on every pass, so the loop sees items added or removed during
            // enumeration.
            for (int i = 0; i < thisBibMasters.Count; i++)
            {
                yield return this.thisBibMasters[i];
            }
        }
    }
}
