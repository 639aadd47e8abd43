/*
 * Wraps one Word document, either the active one at construction time or one passed in, and runs
 * operations on it: keeping the view zoom in custom document properties, counting or embedding
 * linked pictures, charts and OLE objects, relinking pictures, locking content controls, saving,
 * exporting, and cleaning up styles. Every member works on the document held in thisDocument, but
 * the zoom methods read and write the application's active window. StoreViewZoom creates the three
 * zoom properties that RestoreViewZoom reads and RemoveViewZoom deletes, so it has to run before
 * either of them has anything to act on.
 */
using Microsoft.Office.Interop.Word;
using System;

namespace prinelio.belvodex.Word.Classes
{
    class Docu
    {
        /// <summary>
        /// Set once by a constructor and never reassigned, so every member acts on this same
        /// document.
        /// </summary>
        private Microsoft.Office.Interop.Word.Document thisDocument;
        #region member variables
        /// <summary>
        /// An empty string means no temporary name was set, and TemporaryFullname then falls back
        /// to the document's FullName.
        /// </summary>
        private string TempFullname = string.Empty;
        #endregion
        //Constructor method
        public Docu()
        {
            // Captures the document that is active at construction; activating another window
            // later does not change which document this instance wraps.
            thisDocument = Globals.ThisAddIn.Application.ActiveDocument;
        }

        public Docu(Microsoft.Office.Interop.Word.Document doc)
        {
            thisDocument = doc;
        }

        public string Path
        {
            get
            {
                return thisDocument.Path;
            }
        }
        public string Name
        {
            get
            {
                return thisDocument.Name;
            }
        }

        public string TemporaryFullname
        {
            get
            {
                // Only string.Empty triggers the fallback: assigning null makes the getter return
                // null, while assigning string.Empty restores FullName.
                if (TempFullname == string.Empty)
                    return thisDocument.FullName;
                else
                    return TempFullname;
            }
            set
            {
                TempFullname = value;
            }
        }

        public string Fullname
        {
            get
            {
                return thisDocument.FullName;
            }
        }

        /// <summary>
        /// Speichert den PageLayout und die Zoomstufe des Dokument in den DocumentEigenschaften.
        /// </summary>
        public void StoreViewZoom()
        {
            // On a document without these properties the indexer throws, and the catch then
            // creates all three with the current zoom values.
            try
            {
                thisDocument.CustomDocumentProperties["belvodexViewZoomPercentage"].Value = Globals.ThisAddIn.Application.ActiveWindow.View.Zoom.Percentage;
                thisDocument.CustomDocumentProperties["belvodexViewZoomPageColumns"].Value = Globals.ThisAddIn.Application.ActiveWindow.View.Zoom.PageColumns;
                thisDocument.CustomDocumentProperties["belvodexViewZoomPageRows"].Value = Globals.ThisAddIn.Application.ActiveWindow.View.Zoom.PageRows;
            }
            catch (Exception)
            {
                // The values are stored as string-typed properties; RestoreViewZoom turns them
                // back into numbers with Convert.ToInt32.
                thisDocument.CustomDocumentProperties.Add("belvodexViewZoomPercentage", false, Microsoft.Office.Core.MsoDocProperties.msoPropertyTypeString, Globals.ThisAddIn.Application.ActiveWindow.View.Zoom.Percentage);
                thisDocument.CustomDocumentProperties.Add("belvodexViewZoomPageColumns", false, Microsoft.Office.Core.MsoDocProperties.msoPropertyTypeString, Globals.ThisAddIn.Application.ActiveWindow.View.Zoom.PageColumns);
                thisDocument.CustomDocumentProperties.Add("belvodexViewZoomPageRows", false, Microsoft.Office.Core.MsoDocProperties.msoPropertyTypeString, Globals.ThisAddIn.Application.ActiveWindow.View.Zoom.PageRows);
            }
            //Mit diesem Hack können aktualisierte CustomProperties direkt für cp.Value verwendet werden
            int boldwert = thisDocument.Characters.First.Font.Bold;
            // Setting Bold to -1 and then 0 on the first character and finally back to the saved
            // value leaves that character's formatting as it was before.
            thisDocument.Characters.First.Font.Bold = -1;
            thisDocument.Characters.First.Font.Bold = 0;
            thisDocument.Characters.First.Font.Bold = boldwert;
        }

        /// <summary>
        /// Stellt die Zoomstufe und den PageLayout wieder her
        /// </summary>
        public void RestoreViewZoom()
        {
            try
            {
                // The empty catch means a document without stored zoom keeps its current view; if
                // one assignment fails, the assignments made before it stay in effect.
                Globals.ThisAddIn.Application.ActiveWindow.View.Zoom.PageRows = Convert.ToInt32(thisDocument.CustomDocumentProperties["belvodexViewZoomPageRows"].Value);
                Globals.ThisAddIn.Application.ActiveWindow.View.Zoom.PageColumns = Convert.ToInt32(thisDocument.CustomDocumentProperties["belvodexViewZoomPageColumns"].Value);
                Globals.ThisAddIn.Application.ActiveWindow.View.Zoom.Percentage = Convert.ToInt32(thisDocument.CustomDocumentProperties["belvodexViewZoomPercentage"].Value);
            }
            catch { }

        }

        /// <summary>
        /// Löscht die Zoomstufe und den PageLayout aus den Dokumenteigenschaften
        /// </summary>
        public void RemoveViewZoom()
        {
            // Each Delete needs the property to exist; if one is missing the exception leaves this
            // method, and the bold sequence below does not run.
            thisDocument.CustomDocumentProperties["belvodexViewZoomPercentage"].Delete();
            thisDocument.CustomDocumentProperties["belvodexViewZoomPageColumns"].Delete();
            thisDocument.CustomDocumentProperties["belvodexViewZoomPageRows"].Delete();
            // Same first-character bold sequence as in StoreViewZoom, run here after the
            // deletions.
            int boldwert = thisDocument.Characters.First.Font.Bold;
            thisDocument.Characters.First.Font.Bold = -1;
            thisDocument.Characters.First.Font.Bold = 0;
            thisDocument.Characters.First.Font.Bold = boldwert;
        }

        /// <summary>
        /// Counts both inline shapes and floating shapes, so a picture of either kind adds one; a
        /// document with neither returns 0.
        /// </summary>
        public int CountLinkedPictures()
        {
            int count = 0;

            foreach (InlineShape item in thisDocument.InlineShapes)
            {
                if (item.Type == WdInlineShapeType.wdInlineShapeLinkedPicture)
                    count = count + 1;
            }
            foreach (Microsoft.Office.Interop.Word.Shape item in thisDocument.Shapes)
            {
                if (item.Type == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture)
                    count = count + 1;
            }

            return count;
        }

        public int CountLinkedCharts()
        {
            int count = 0;

            foreach (InlineShape item in thisDocument.InlineShapes)
            {
                // A chart counts as linked only when it has a LinkFormat; charts without one are
                // left out of the count.
                if (item.Type == WdInlineShapeType.wdInlineShapeChart && item.LinkFormat != null)
                    count = count + 1;
            }
            foreach (Microsoft.Office.Interop.Word.Shape item in thisDocument.Shapes)
            {
                if (item.Type == Microsoft.Office.Core.MsoShapeType.msoChart && item.LinkFormat != null)
                    count = count + 1;
            }

            return count;
        }

        public int CountLinkedOle()
        {
            int count = 0;

            foreach (InlineShape item in thisDocument.InlineShapes)
            {
                if (item.Type == WdInlineShapeType.wdInlineShapeLinkedOLEObject)
                    count = count + 1;
            }
            foreach (Microsoft.Office.Interop.Word.Shape item in thisDocument.Shapes)
            {
                if (item.Type == Microsoft.Office.Core.MsoShapeType.msoLinkedOLEObject)
                    count = count + 1;
            }

            return count;
        }

        /// <summary>
        /// BreakLink removes the link from each linked picture, whether inline or floating.
        /// </summary>
        public void EmbedLinkedPictures()
        {
            foreach (InlineShape item in thisDocument.InlineShapes)
            {
                if (item.Type == WdInlineShapeType.wdInlineShapeLinkedPicture)
                    item.LinkFormat.BreakLink();
            }
            foreach (Microsoft.Office.Interop.Word.Shape item in thisDocument.Shapes)
            {
                if (item.Type == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture)
                    item.LinkFormat.BreakLink();
            }
        }

        public void EmbedLinkedCharts()
        {
            foreach (InlineShape item in thisDocument.InlineShapes)
            {
                // Uses the same chart test as CountLinkedCharts, so the two methods select the
                // same charts.
                if (item.Type == WdInlineShapeType.wdInlineShapeChart && item.LinkFormat != null)
                    item.LinkFormat.BreakLink();
            }
            foreach (Microsoft.Office.Interop.Word.Shape item in thisDocument.Shapes)
            {
                if (item.Type == Microsoft.Office.Core.MsoShapeType.msoChart && item.LinkFormat != null)
                    item.LinkFormat.BreakLink();
            }
        }

        public void EmbedLinkedOle()
        {
            foreach (InlineShape item in thisDocument.InlineShapes)
            {
                if (item.Type == WdInlineShapeType.wdInlineShapeLinkedOLEObject)
                    item.LinkFormat.BreakLink();
            }
            foreach (Microsoft.Office.Interop.Word.Shape item in thisDocument.Shapes)
            {
                if (item.Type == Microsoft.Office.Core.MsoShapeType.msoLinkedOLEObject)
                    item.LinkFormat.BreakLink();
            }
        }

        /// <summary>
        /// Only inline linked pictures are relinked; floating linked pictures keep their source
        /// path.
        /// </summary>
        public void ChangeLinkedPicturesFolderPath(string Folderpath)
        {
            foreach (InlineShape item in thisDocument.InlineShapes)
            {
                if (item.Type == WdInlineShapeType.wdInlineShapeLinkedPicture)
                    item.LinkFormat.SourceFullName = Folderpath + @"\" + item.LinkFormat.SourceName;
            }
        }

        /// <summary>
        /// Datei im Pfad öffnen
        /// </summary>
        public void Open(string Path)
        {
            // The opened document is not stored, so this instance keeps working on its original
            // document.
            Globals.ThisAddIn.Application.Documents.Open(Path);
        }

        /// <summary>
        /// Change the Lock State of all content controls.
        /// </summary>
        /// <param name="cctLockState">
        /// LockState of the content controls.
        /// </param>
        public void SetContentControlLock(CctLockState cctLockState)
        {
            int changedControls = 0;
            int ignoredControls = 0;
            foreach (ContentControl item in thisDocument.ContentControls)
            {
                // Temporary controls are never changed and are only counted as ignored.
                if(item.Temporary == false)
                {
                    // A control is counted as changed only when its state actually flips; controls
                    // already in the requested state count as neither changed nor ignored.
                    switch (cctLockState)
                    {
                        case CctLockState.UnlockControl:
                            if (item.LockContentControl == true)
                            {
                                item.LockContentControl = false;
                                changedControls++;
                            }
                            break;
                        case CctLockState.LockControl:
                            if (item.LockContentControl == false)
                            {
                                item.LockContentControl = true;
                                changedControls++;
                            }
                            break;
                        case CctLockState.UnlockContent:
                            if (item.LockContents == true)
                            {
                                item.LockContents = false;
                                changedControls++;
                            }
                            break;
                        case CctLockState.LockContent:
                            if (item.LockContents == false)
                            {
                                item.LockContents = true;
                                changedControls++;
                            }
                            break;
                        default:
                            break;
                    }
                } else
                {
                    ignoredControls++;
                }
            }
            // The message shows even when nothing changed. Example: three controls, one temporary
            // and two not, one of which is already locked, with LockControl gives "1 geänderte
            // Elemente, 1 ignoriert."
            System.Windows.Forms.MessageBox.Show($"{changedControls} geänderte Elemente, {ignoredControls} ignoriert.");
        }

        /// <summary>
        /// Dokument speichern
        /// </summary>
        public void Save()
        {
            thisDocument.Save();
        }

        /// <summary>
        /// Dokument unter dem angegebenen Pfad speichern
        /// </summary>
        public void SaveAs(string Fullname)
        {
            // SaveAs2 takes its arguments as ref object, so the string is first placed in a local
            // object variable.
            object fileName = Fullname;
            thisDocument.SaveAs2(ref fileName);
        }

        /// <summary>
        /// Dokument als PDF (wahlweise PDF/A) unter dem Pfad mit der Endung .pdf ausgeben
        /// </summary>
        public void ExportAsPDF(string Fullname, bool PdfA)
        {
            // ChangeExtension replaces any extension, so "C:\a\b.docx" becomes "C:\a\b.pdf"; PdfA
            // is passed on as UseISO19005_1.
            thisDocument.ExportAsFixedFormat(System.IO.Path.ChangeExtension(Fullname, ".pdf"), WdExportFormat.wdExportFormatPDF, UseISO19005_1: PdfA);
        }

        /// <summary>
        /// Dokument schließen, wahlweise mit Speichern
        /// </summary>
        public void Close(ref object SaveChanges)
        {
            // SaveChanges is passed by reference straight to Word's Close.
            thisDocument.Close(ref SaveChanges);
        }

        /// <summary>
        /// Setzt die Schrift aller Absätze auf die Textschrift des Designs
        /// </summary>
        public void SetParagraphFontToTheme()
        {
            foreach (Paragraph paragraph in thisDocument.Paragraphs)
            {
                // "+Body" sets the paragraph to the theme's body font rather than a fixed font
                // name.
                paragraph.Range.Font.Name = "+Body";
            }
        }

        /// <summary>
        /// Wird die Absatz- oder Zeichenformatvorlage im Dokument verwendet?
        /// </summary>
        public bool IsStyleUsed(Style style)
        {
            Find find = thisDocument.Content.Find;
            // ClearFormatting removes earlier format conditions, and the empty text makes the
            // search match any text formatted with the given style.
            find.ClearFormatting();
            find.Text = "";
            find.set_Style(style);
            // Returns true at the first match, so one use of the style anywhere in the content is
            // enough.
            return find.Execute();
        }

        /// <summary>
        /// Löscht die genannten Formatvorlagen aus dem Dokument
        /// </summary>
        public void RemoveStyles(System.Collections.Generic.IEnumerable<string> styleNames)
        {
            foreach (string name in styleNames)
            {
                // The Styles indexer fails on a name the document does not have; that stops the
                // loop, and the styles deleted before it stay deleted.
                thisDocument.Styles[name].Delete();
            }
        }

        /// <summary>
        /// Entfernt die Listennummerierung aus den Absätzen in den gewählten Überschriftformaten
        /// </summary>
        public void RemoveHeadingNumbering(System.Collections.Generic.IEnumerable<string> headingStyles)
        {
            // Copying into a list reads the given sequence only once and allows Contains on each
            // paragraph.
            var styles = new System.Collections.Generic.List<string>(headingStyles);
            foreach (Paragraph paragraph in thisDocument.Paragraphs)
            {
                // Compares the style's localized name with default string equality, so the names
                // passed in must match exactly, including case.
                if (styles.Contains(((Style)paragraph.Range.Style).NameLocal))
                {
                    // Only the numbering is removed; the paragraph keeps its style.
                    paragraph.Range.ListFormat.RemoveNumbers();
                }
            }
        }
    }
}
