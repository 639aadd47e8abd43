/*
 * Copies page setup and primary header and footer content from the section that holds the
 * selection to other sections of the active document. The view model registers with the add-in's
 * selection observer. Each OnSelectionChange call rebuilds ActiveSection and DestinationSections
 * from the current selection. CopySection reads the Copy flags and applies each chosen setting
 * from ActiveSection to every section in SelectedItems, with CopyAll turning every setting on. The
 * finalizer unregisters from the same observer.
 */
using Prinelio.Belvodex.Windows;
using Prinelio.Belvodex.Windows.Interfaces;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using prinelio.belvodex.Word;

namespace Prinelio.Belvodex.Word.ViewModels
{
    public class CopySectionsViewModel : ViewModelBase, ISelectionChangeObserver
    {
        public CopySectionsViewModel()
        {
            // The list is created before the devenv check, so it exists even when nothing else is
            // set up.
            SelectedItems = new List<Microsoft.Office.Interop.Word.Section>();

            if (Process.GetCurrentProcess().ProcessName != "devenv")
            {
                Globals.ThisAddIn.SelectionChangeObserver.Register(this);
                // Called once directly so that ActiveSection and DestinationSections are filled
                // before the first selection event arrives.
                OnSelectionChange();
                WireCommands();
            }
        }


        ~CopySectionsViewModel()
        {
            Globals.ThisAddIn.SelectionChangeObserver.Unregister(this);
        }

        public bool CopyHeader { get; set; }
        public bool CopyFooter { get; set; }
        public bool CopyMargin { get; set; }
        public bool CopyOrientation { get; set; }
        public bool CopyPaperSize { get; set; }
        public bool CopyVerticalAlignment { get; set; }
        public bool CopyHeaderMargin { get; set; }
        public bool CopyFooterMargin { get; set; }
        public bool CopyAll { get; set; }

        public List<Microsoft.Office.Interop.Word.Section> DestinationSections { get; set; }
        public List<Microsoft.Office.Interop.Word.Section> SelectedItems { get; set; }
        public Microsoft.Office.Interop.Word.Section ActiveSection { get; set; }

        public bool CanCopySection(Object parameter)
        {
            // Both lists must hold at least one section. In a one-section document
            // DestinationSections is empty, so the command stays disabled.
            return DestinationSections.Any() & SelectedItems.Any();
        }

        public void CopySection()
        {
            // Screen updating is turned off for the copy and turned back on after the try block,
            // whether the loop finished or an exception was shown.
            Globals.ThisAddIn.Application.ScreenUpdating = false;

            try
            {
                // The targets come from SelectedItems, not DestinationSections. Every flag is
                // checked for each section, and with CopyAll set all the blocks below run.
                foreach (var destinationSection in SelectedItems)
                {
                    if (CopyMargin | CopyAll)
                    {
                        destinationSection.PageSetup.TopMargin = ActiveSection.PageSetup.TopMargin;
                        destinationSection.PageSetup.BottomMargin = ActiveSection.PageSetup.BottomMargin;
                        destinationSection.PageSetup.LeftMargin = ActiveSection.PageSetup.LeftMargin;
                        destinationSection.PageSetup.RightMargin = ActiveSection.PageSetup.RightMargin;
                    }

                    if (CopyPaperSize | CopyAll)
                    {
                        destinationSection.PageSetup.PaperSize = ActiveSection.PageSetup.PaperSize;
                    }

                    if (CopyOrientation | CopyAll)
                    {
                        destinationSection.PageSetup.Orientation = ActiveSection.PageSetup.Orientation;
                    }

                    if (CopyVerticalAlignment | CopyAll)
                    {
                        destinationSection.PageSetup.VerticalAlignment = ActiveSection.PageSetup.VerticalAlignment;
                    }

                    if (CopyHeaderMargin | CopyAll)
                    {
                        destinationSection.PageSetup.HeaderDistance = ActiveSection.PageSetup.HeaderDistance;
                    }

                    if (CopyFooterMargin | CopyAll)
                    {
                        destinationSection.PageSetup.FooterDistance = ActiveSection.PageSetup.FooterDistance;
                    }
                    if (CopyHeader | CopyAll)
                    {
                        //Kopieren des Headers
                        ActiveSection.Headers[Microsoft.Office.Interop.Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Copy();
                        // This uses the clipboard: the source header range is copied and pasted
                        // over the destination header range, replacing what the clipboard held
                        // before.
                        destinationSection.Headers[Microsoft.Office.Interop.Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Paste();

                        // Deletes the paragraph right after the pasted ones. With 2 source
                        // paragraphs, paragraph 3 of the destination header is removed. If that
                        // index does not exist, the exception ends the loop and its message is
                        // shown.
                        int headerStartIndexContent = ActiveSection.Headers[Microsoft.Office.Interop.Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Paragraphs.Count + 1;
                        destinationSection.Headers[Microsoft.Office.Interop.Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Paragraphs[headerStartIndexContent].Range.Delete(Type.Missing, Type.Missing);
                    }

                    if (CopyFooter | CopyAll)
                    {
                        //Kopieren des Footers
                        ActiveSection.Footers[Microsoft.Office.Interop.Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Copy();
                        destinationSection.Footers[Microsoft.Office.Interop.Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Paste();

                        // The footer gets the same clean-up after pasting as the header.
                        int footerStartIndexContent = ActiveSection.Footers[Microsoft.Office.Interop.Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Paragraphs.Count + 1;
                        destinationSection.Footers[Microsoft.Office.Interop.Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Paragraphs[footerStartIndexContent].Range.Delete(Type.Missing, Type.Missing);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception stops the loop, so later sections in SelectedItems keep their old
                // settings.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

            Globals.ThisAddIn.Application.ScreenUpdating = true;
        }

        public void OnSelectionChange()
        {
            // A new list is built on each call, so sections from an earlier selection or document
            // do not remain.
            DestinationSections = new List<Microsoft.Office.Interop.Word.Section>();

            var activeDocument = Globals.ThisAddIn.Application.ActiveDocument;

            // The section number at the active end of the selection picks the source. With 3
            // sections and the cursor in section 2, ActiveSection is section 2 and
            // DestinationSections holds sections 1 and 3.
            int activeSectionIndex = Globals.ThisAddIn.Application.Selection.Information[Microsoft.Office.Interop.Word.WdInformation.wdActiveEndSectionNumber];

            foreach (Microsoft.Office.Interop.Word.Section section in activeDocument.Sections)

            {
                if (section.Index == activeSectionIndex)
                {
                    this.ActiveSection = section;
                }
                else
                {
                    DestinationSections.Add(section);
                }
            }

            NotifyPropertyChanged("ActiveSection");
            NotifyPropertyChanged("DestinationSections");
        }

        public ICommand CopySectionCommand { get; private set; }

        public void WireCommands()
        {
            CopySectionCommand = new ActionCommand(CopySection, CanCopySection);
        }
    }
}
