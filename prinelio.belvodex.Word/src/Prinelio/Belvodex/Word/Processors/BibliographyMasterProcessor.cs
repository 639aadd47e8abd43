/*
 * Loads and saves a list of bibliography master entries as an XML file. Loading first reads the
 * file as a list of BibliographyMaster. If that throws, it rereads the file as a list of
 * BibMasterItem and converts each item from its FileName and AutoLoad. Saving writes
 * BibliographyMaster objects, so a file read through the fallback is written back in the first
 * format.
 */
using Prinelio.Belvodex.Word.Models;
using prinelio.belvodex.Word.Classes;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Xml.Serialization;

namespace Prinelio.Belvodex.Word.Processors
{
    public static class BibliographyMasterProcessor
    {
        public static ObservableCollection<BibliographyMaster> LoadMasterManagerFile(string fileName)
        {
            // A missing file yields an empty collection instead of an error.
            if (!File.Exists(fileName))
            {
                return new ObservableCollection<BibliographyMaster>();
            }

            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(List<BibliographyMaster>));
                using (FileStream stream = new FileStream(fileName, FileMode.Open))
                {
                    var storeList = (ser.Deserialize(stream) as List<BibliographyMaster>);
                    return new ObservableCollection<BibliographyMaster>(storeList);
                }
            }

            catch (Exception)
            {
                // The file is reopened because the first stream was disposed when its using block
                // ended; an exception here reaches the caller.
                XmlSerializer ser = new XmlSerializer(typeof(List<BibMasterItem>));
                using (FileStream stream = new FileStream(fileName, FileMode.Open))
                {
                    var storeList = (ser.Deserialize(stream) as List<BibMasterItem>);

                    ObservableCollection<BibliographyMaster> response = new ObservableCollection<BibliographyMaster>();
                    foreach (var item in storeList)
                    {
                        response.Add(new BibliographyMaster(item.FileName, item.AutoLoad));
                    }

                    return response;
                }

            }
        }



        public static void StoreMasterManagerFile(ObservableCollection<BibliographyMaster> bibliographyMasters, string fileName)
        {
            XmlSerializer ser = new XmlSerializer(typeof(ObservableCollection<BibliographyMaster>));
            // FileMode.Create truncates an existing file, so the whole list is rewritten on each
            // store.
            using (FileStream stream = new FileStream(fileName, FileMode.Create))
            {
                ser.Serialize(stream, bibliographyMasters);
            }
        }
    }
}
