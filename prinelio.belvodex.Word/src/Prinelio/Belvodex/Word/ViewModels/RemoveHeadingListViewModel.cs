/*
 * Offers the nine heading style names for selection and enables RemoveListingCommand only while at
 * least one of them is selected.
 */
using System.Collections.ObjectModel;
using Prinelio.Belvodex.Windows;
using System.Windows.Input;
using System.Diagnostics;

namespace Prinelio.Belvodex.Word.ViewModels
{
    public partial class RemoveHeadingListViewModel
    {
        public RemoveHeadingListViewModel()
        {
            if (Process.GetCurrentProcess().ProcessName != "devenv")
            {
                SelectedHeadings = new ObservableCollection<string>();
                WireCommands();
            }
            
        }
        /// <summary>
        /// Each read builds a new collection from "Überschrift 1" to "Überschrift 9", with x
        /// running from 1 to 9.
        /// </summary>
        public ObservableCollection<string> Headings
        {
            get
            {
                ObservableCollection<string> headings = new ObservableCollection<string>();

                for (int x = 1;x < 10; x++)
                {

                    headings.Add($"Überschrift {x}");
                }

                return headings;
            }
        }
        public ObservableCollection<string> SelectedHeadings { get; set; }
        public bool IsHeadingSelected(object parameter)
        {
            // A null selection disables the command, as in a devenv process where the collection
            // is never created; an empty selection does too.
            return this.SelectedHeadings != null && this.SelectedHeadings.Count > 0;
        }

        public ICommand RemoveListingCommand { get; set; }

        private void WireCommands()
        {
            RemoveListingCommand = new ActionCommand(RemoveListing, IsHeadingSelected);
        }
    }
}
