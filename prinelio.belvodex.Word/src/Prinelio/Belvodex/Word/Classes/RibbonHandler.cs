/*
 * Static handlers for the add-in's commands: most open a dialog from this add-in, and the others
 * act on the active Word document directly. Document-wide work goes through a Docu instance
 * created for each call. Window sizing, template attachment and abbreviation formatting use
 * Globals.ThisAddIn.Application themselves. The abbreviation features work together:
 * UpdateAbbreviationTOC loads the list from the document, rewrites each content control titled
 * AbkVerzeichnis and then calls FormatAbbreviation, which makes sure three character styles exist
 * and applies them through find-and-replace. No state is kept between calls.
 */
using System;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Office.Core;

using System.Windows.Forms;

using prinelio.belvodex.Word.Dialogs;
using prinelio.belvodex.Word.Classes;
using System.Deployment.Application;
using System.Reflection;
using prinelio.belvodex.Share.Dialogs;

namespace prinelio.belvodex.Word.Classes
{
    public static class RibbonHandler
    {
        /// <summary>
        /// Umlinken von eingebundenen Bildern auf das entsprechende Unterverzeichnis
        /// </summary>
        public static void ChangeLinkedPicturesFolderPath()
        {
            // The using block releases the folder dialog even when the user cancels; the chosen
            // path is passed on only after OK.
            using (FolderDialog fd = new FolderDialog())
            {
                fd.Rootfolder = Environment.SpecialFolder.MyComputer;
                // Preselects a fixed drive path as the starting point under the MyComputer root.
                fd.SelectedPath = @"D:\";
                if (fd.ShowDialog() == DialogResult.OK)
                {
                    // Docu is created without arguments here, while ToggleContentControlState
                    // passes the active document explicitly.
                    Docu thisDoc = new Docu();
                    thisDoc.ChangeLinkedPicturesFolderPath(fd.SelectedPath);
                }
            }
        }

        /// <summary>
        /// Abbildungsverzeichnis entfernen
        /// </summary>
        public static void RemoveHeadingList()
        {
            RemoveHeadingList dialog = new RemoveHeadingList();
            dialog.ShowDialog();
        }

        /// <summary>
        /// Bilder aus einem Verzeichnis importieren
        /// </summary>
        public static void ImportPicturesFromFolder()
        {
            ImportPicturesFromFolder dialog = new ImportPicturesFromFolder();
            dialog.ShowDialog();
        }

        /// <summary>
        /// Markierte Bilder skalieren
        /// </summary>
        public static void PictureSize()
        {
            // Show is modeless, unlike ShowDialog, so this returns at once and the user can keep
            // working in Word while the dialog is open.
            PictureSize dialog = new PictureSize();
            dialog.Show();
        }

        /// <summary>
        /// Anlaufstation für Aufruf von dialogunterstütztem Einlesen von Bildern aus Verzeichnis
        /// </summary>
        public static void EmbedLinkedPictures()
        {
            Docu myDocu = new Docu();
            myDocu.EmbedLinkedPictures();
        }


        /// <summary>
        /// kalibriertes Zoomen des Dokuments - kann gleichzeitig auch wieder auf eingestellten Wert ab Startwert
        /// zurückgesetzt werden
        /// wird vom Button im Ribbon angestossen
        /// </summary>
        public static void ViewZoomInDocument(bool Mode)
        {
            Docu myDocu = new Docu();

            // true stores the current zoom and false removes it; Docu does the actual work.
            if (Mode == true)
                myDocu.StoreViewZoom();
            else
                myDocu.RemoveViewZoom();

            myDocu = null;

        }

        /// <summary>
        /// hält im Enumset vereinbarte Vorgabedimensionen vor
        /// </summary>
        public enum CaptureSize
        {
            /// <summary>
            /// Each value selects a pixel size in CaptureFormat: SD 800x600, HDready 1280x720,
            /// FullHD 1920x1080.
            /// </summary>
            SD = 1,
            HDready = 2,
            FullHD = 3
        }


        /// <summary>
        /// Wird bei Auswahl des Formats in der Galerie als Box angestossen und setzt die Fensterabmessungen
        /// des Word-Programmfensters in Pixel
        /// Berücksichtigt noch die Software-Zoomfaktoren von Windows wegen nennenswerter grafischer Artefakte im Word
        /// rein Rechnerisch wird im Wordfenster dann nicht immer die Auflösung genau erzielt, wohl aber im Screenshot
        /// </summary>
        public static void CaptureFormat(CaptureSize captureSize)
        {
            // Scales the target pixel sizes before they are assigned to Word's window; for
            // example, FullHD 1920 x 1080 becomes 1440 x 810.
            double dFactor = 0.75;

            // Leaves the maximized or minimized state first, so that the position and size set
            // below apply to a normal window.
            Globals.ThisAddIn.Application.WindowState = WdWindowState.wdWindowStateNormal;

            // Moves the window to the top-left corner before resizing it.
            Globals.ThisAddIn.Application.Top = 0;
            Globals.ThisAddIn.Application.Left = 0;

            // A value outside the enum matches no case, so the window is only moved and set to
            // normal, not resized.
            switch (captureSize)
            {
                case RibbonHandler.CaptureSize.SD:
                    // 800 x 600 becomes 600 x 450.
                    Globals.ThisAddIn.Application.Width = Convert.ToInt32(800 * dFactor);
                    Globals.ThisAddIn.Application.Height = Convert.ToInt32(600 * dFactor);
                    break;

                case RibbonHandler.CaptureSize.HDready:
                    // 1280 x 720 becomes 960 x 540.
                    Globals.ThisAddIn.Application.Width = Convert.ToInt32(1280 * dFactor);
                    Globals.ThisAddIn.Application.Height = Convert.ToInt32(720 * dFactor);
                    break;

                case RibbonHandler.CaptureSize.FullHD:

                    Globals.ThisAddIn.Application.Width = Convert.ToInt32(1920 * dFactor);
                    Globals.ThisAddIn.Application.Height = Convert.ToInt32(1080 * dFactor);
                    break;
            }
        }


        /// <summary>
        /// Komponenteninformationsdialog
        /// </summary>
        public static void About()
        {
            prinelio.belvodex.Share.Dialogs.About dialog = new Share.Dialogs.About();
            dialog.ShowDialog();
        }

        /// <summary>
        /// Abschnittslayout per Dialog spiegeln
        /// </summary>
        public static void CopySectionSetup()
        {
            // Modeless, like PictureSize, so the handler returns while the dialog stays open.
            CopySectionSetup dialog = new CopySectionSetup();
            dialog.Show();
        }

        /// <summary>
        /// Anzeige Dialog mit im Dokument abgelegten Templateinformationen
        /// </summary>
        public static void AboutTemplate()
        {
            AboutTemplate dialog = new AboutTemplate();
            dialog.ShowDialog();
        }

        /// <summary>
        /// Explizites Setzen eines Dokumentvorlagenattributs auf DOTX-Datei
        /// </summary>
        public static void NewAttachedTemplate()
        {
            // Filtered to .dotx files; the template is attached only when the user confirms with
            // OK.
            using (FileDialog fd = new FileDialog())
            {
                fd.SetFilter(FileDialog.Filtertype.DOTXonly);
                if (fd.ShowDialog() == DialogResult.OK)
                {
                    Globals.ThisAddIn.Application.ActiveDocument.set_AttachedTemplate(fd.FileName);
                }
            }
        }

        /// <summary>
        /// Steuert den Content-Control-Schutz für das Dokument
        /// </summary>
        public static void ToggleContentControlState(CctLockState lockState)
        {
            // The Docu wraps the active document that is current at the moment of the call.
            var myDocu = new Docu(Globals.ThisAddIn.Application.ActiveDocument);
            myDocu.SetContentControlLock(lockState);
        }


        /// <summary>
        /// Dokumentenmanagement - Aktuelle Version und übergeordnete vorherige in Dokumentenablage speichern
        /// </summary>
        public static void SaveDocumentVersion()
        {

            // The using block disposes the dialog after it closes.
            using (BackupDocument dlg = new BackupDocument())
            {
                dlg.ShowDialog();
            }
        }

        public static void ShowBibliographicManagerDialog()
        {
            BibliographyMasterManager dlg = new BibliographyMasterManager();
            dlg.ShowDialog();
        }

        public static void ShowAbbreviationManagerDialog()
        {
            AbbreviationManager dlg = new AbbreviationManager();
            dlg.ShowDialog();
        }

        /// <summary>
        /// Applies abbreviation markup inside the given content control: the character after '#'
        /// becomes subscript, the character after '*' becomes superscript, and the marker
        /// characters themselves are hidden.
        /// </summary>
        public static void FormatAbbreviation(ContentControl contentControl)
        {
            //zugehörige Formate anlegen, falls sie noch nicht existieren
            try
            {
                // Styles.Add throws when a style with that name already exists; the empty catch
                // lets the method go on to the replacements using the existing styles.
                Microsoft.Office.Interop.Word.Style subscriptStyle;
                subscriptStyle = Globals.ThisAddIn.Application.ActiveDocument.Styles.Add("Abkürzung tief",
WdStyleType.wdStyleTypeCharacter);
                // In Word's object model -1 means true, so this switches subscript on.
                subscriptStyle.Font.Subscript = -1;
                // Priority sets the sort order in Word's style lists, so the hidden
                // control-character style sorts after the other two.
                subscriptStyle.Priority = 90;
                Microsoft.Office.Interop.Word.Style superscriptStyle;
                superscriptStyle = Globals.ThisAddIn.Application.ActiveDocument.Styles.Add("Abkürzung hoch",
WdStyleType.wdStyleTypeCharacter);
                superscriptStyle.Font.Superscript = -1;
                superscriptStyle.Priority = 90;
                Microsoft.Office.Interop.Word.Style hiddenStyle;
                hiddenStyle = Globals.ThisAddIn.Application.ActiveDocument.Styles.Add("Abkürzung Steuerzeichen",
WdStyleType.wdStyleTypeCharacter);
                hiddenStyle.Font.Hidden = -1;
                hiddenStyle.Priority = 91;
            }
            catch (Exception)
            {
            }




            // Searching on the control's range limits every replacement to that control.
            // Formatting is cleared first so that earlier search settings don't narrow the match
            // or leak into the replacement.
            Find find = contentControl.Range.Find;
            find.ClearFormatting();
            find.Replacement.ClearFormatting();

            // ^? matches any single character, so the marker and the character after it are both
            // styled; the marker alone is restyled further down.
            find.Text = @"#^?";
            find.Replacement.set_Style("Abkürzung tief");
            find.Execute(Replace: WdReplace.wdReplaceAll);

            find.Text = @"*^?";
            find.Replacement.set_Style("Abkürzung hoch");
            find.Execute(Replace: WdReplace.wdReplaceAll);

            // This pass must run after the '#^?' pass because it overrides the style on the marker
            // only. Example: 'H#2' ends with '#' hidden and '2' subscript.
            find.Text = @"#";
            find.Replacement.set_Style("Abkürzung Steuerzeichen");
            find.Execute(Replace: WdReplace.wdReplaceAll);

            // Same override for the superscript marker, so it must follow the '*^?' pass.
            find.Text = @"*";
            find.Replacement.set_Style("Abkürzung Steuerzeichen");
            find.Execute(Replace: WdReplace.wdReplaceAll);
        }

        public static void InsertAbbreviationTOC()
        {
            AbbreviationTOC dlg = new AbbreviationTOC();
            dlg.ShowDialog();
        }

        public static void UpdateAbbreviationTOC()
        {
            // The list is loaded once and reused for every matching content control.
            Abbreviations liste = new Abbreviations();
            liste.LoadFromDocument();

            // Yes lists every abbreviation; No keeps only those whose IsUsed returns true.
            DialogResult answer = MessageBox.Show("Unbenutzte Abkürzungen berücksichtigen?", "Abkürzungsverzeichnis aktualisieren",
                MessageBoxButtons.YesNo);

            // The current ShowAll setting is saved so it can be restored after the lists are
            // rewritten.
            bool show = Globals.ThisAddIn.Application.ActiveWindow.ActivePane.View.ShowAll;
            Globals.ThisAddIn.Application.ActiveWindow.ActivePane.View.ShowAll = true;
            // Every content control in the document is checked, and only those titled
            // AbkVerzeichnis are rewritten, so several lists are updated in one run.
            foreach (Microsoft.Office.Interop.Word.ContentControl cc in Globals.ThisAddIn.Application.ActiveDocument.ContentControls)
            {
                // The counter restarts for each control, so no list begins with a line break.
                int i = 1;
                if (cc.Title == "AbkVerzeichnis")
                {
                    // Clears the old list; entries are then appended one at a time, so three
                    // entries give 'A\nB\nC'.
                    cc.Range.Text = "";
                    foreach (Abbreviation abbreviation in liste)
                    {
                        if (answer == DialogResult.Yes || abbreviation.IsUsed())
                        {
                            if (i == 1)
                                cc.Range.Text += abbreviation.ShortAndLongName;
                            else
                                cc.Range.Text += "\n" + abbreviation.ShortAndLongName;
                            i++;
                        }
                    }

                    // Formatting runs only after all entries are written, so that the markers in
                    // the new text receive their styles.
                    FormatAbbreviation(cc);
                }
            }

            // Puts back the ShowAll setting the user had before the update.
            Globals.ThisAddIn.Application.ActiveWindow.ActivePane.View.ShowAll = show;
        }




    }
}
