/*
 * Converts between the program's Abbreviations list in prinelio.belvodex.Word.Classes and a
 * bindable ObservableCollection of model Abbreviation objects, which the alias names here; the
 * Classes type is always written out in full. Every operation works on a new Abbreviations list,
 * so nothing is kept between calls. Loading and importing fill that list and then map each entry
 * to a model by short and long name. Storing and exporting go the other way: they build the list
 * from the models first and then write it. Removing calls LoadID on a new list before
 * RemoveFromDocument.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using prinelio.belvodex.Word.Classes;
using Abbreviation = Prinelio.Belvodex.Word.Models.Abbreviation;

namespace Prinelio.Belvodex.Word.Processors
{
    /// <summary>
    /// Abkürzungen der Verwaltung laden und ablegen: über die Abkürzungsliste des Programms (Classes.Abbreviations).
    /// </summary>
    public class AbbreviationProcessor
    {
        public ObservableCollection<Abbreviation> LoadFromDocument()
        {
            var list = new Abbreviations();
            list.LoadFromDocument();
            return ToModels(list);
        }

        public ObservableCollection<Abbreviation> ImportFromFileSystem(string fileName)
        {
            var list = new Abbreviations();
            list.Import(fileName);
            return ToModels(list);
        }

        public void StoreInDocument(IEnumerable<Abbreviation> abbreviations)
        {
            ToList(abbreviations).StoreInDocument();
        }

        public void RemoveFromDocument()
        {
            var list = new Abbreviations();
            list.LoadID();
            list.RemoveFromDocument();
        }

        public void ExportToFileSystem(IEnumerable<Abbreviation> abbreviations, string fileName)
        {
            ToList(abbreviations).Export(fileName);
        }

        private static Abbreviations ToList(IEnumerable<Abbreviation> abbreviations)
        {
            var list = new Abbreviations();
            foreach (var item in abbreviations)
            {
                list.AddItem(new prinelio.belvodex.Word.Classes.Abbreviation(item.ShortName, item.LongName));
            }
            return list;
        }

        private static ObservableCollection<Abbreviation> ToModels(Abbreviations list)
        {
            // Cast is needed because Abbreviations is enumerated without an item type; an item
            // that is not a Classes.Abbreviation makes it throw InvalidCastException.
            return new ObservableCollection<Abbreviation>(list.Cast<prinelio.belvodex.Word.Classes.Abbreviation>()
                .Select(item => new Abbreviation(item.ShortName, item.LongName)));
        }
    }
}
