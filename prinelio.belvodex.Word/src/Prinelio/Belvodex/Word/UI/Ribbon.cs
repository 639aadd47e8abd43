/*
 * Implements the Office ribbon callbacks for the Word add-in. GetCustomUI supplies the ribbon XML
 * from an embedded resource, and Word then calls the click, toggle, text, enabled and dynamic-menu
 * callbacks by control id. Most clicks are passed on to RibbonHandler, while the zoom controls
 * read and write the active window's Zoom directly. Ribbon_Load must run before Invalidate or
 * InvalidateControl, because those static helpers use the IRibbonUI stored in thisRibbon. After a
 * zoom change the ribbon is invalidated, so Word asks GetText and GetEnabled again and the text
 * boxes and the up/down buttons show the new state.
 */
using prinelio.belvodex.Share.Classes;
using prinelio.belvodex.Share.Data;
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using prinelio.belvodex.Word.Classes;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;

namespace prinelio.belvodex.Word.UI
{
    [ComVisible(true)]
    public class Ribbon : Microsoft.Office.Core.IRibbonExtensibility
    {
        public IRibbonUI ribbon;
        /// <summary>
        /// This is static so that the static Invalidate helpers, and other classes in the assembly,
        /// can refresh the ribbon without a Ribbon instance; it stays null until Ribbon_Load runs.
        /// </summary>
        internal static IRibbonUI thisRibbon;

        

        public Ribbon()
        {
        }

        #region IRibbonExtensibility-Member

        /// <summary>
        /// Ignores ribbonID and returns the same XML for every ribbon Word asks for; this is null
        /// if no embedded resource has that name.
        /// </summary>
        public string GetCustomUI(string ribbonID)
        {
            return GetResourceText("prinelio.belvodex.Word.UI.Ribbon.xml");
        }

        #endregion
        /// <summary>
        /// alle Click-Events
        /// </summary>
        /// <param name="ribbonControl"></param>

        public void Button_Click(IRibbonControl ribbonControl)
        {
            // Dispatches on the control id given in the ribbon XML; any id without a case reaches
            // default and shows a message box.
            switch (ribbonControl.Id)
            {
                case "SaveDocumentVersion":
                    RibbonHandler.SaveDocumentVersion();
                    break;

                #region Dokumentvorlage

                case "CopySectionSetup":
                    RibbonHandler.CopySectionSetup();
                    break;

                case "GetAttachedTemplate":
                    RibbonHandler.AboutTemplate();
                    break;

                case "UpdateStyleFromTemplate":
                    Globals.ThisAddIn.Application.ActiveDocument.UpdateStyles();
                    break;

                case "RemoveAttachedTemplate":
                    var document = Globals.ThisAddIn.Application.ActiveDocument;
                    // The by-ref COM setter needs an object variable rather than a literal, so
                    // null is first stored in a local and then assigned as the active document's
                    // attached template.
                    object Template = null;
                    document.set_AttachedTemplate(ref Template);
                    break;

                case "NewAttachedTemplate":
                    RibbonHandler.NewAttachedTemplate();
                    break;

                case "RemoveHeadingList":
                    RibbonHandler.RemoveHeadingList();
                    break;

                #endregion Dokumentvorlage

                #region Verzeichnisse
                case "BibliographyMasterlistManager":
                    RibbonHandler.ShowBibliographicManagerDialog();
                    break;

                case "AbbreviationManageButton":
                    RibbonHandler.ShowAbbreviationManagerDialog();
                    break;

                case "AbbreviationTableButton":
                    RibbonHandler.InsertAbbreviationTOC();
                    break;
                case "AbbreviationTableUpdateButton":
                    RibbonHandler.UpdateAbbreviationTOC();
                    break;


                #endregion
                #region designtoolsTab

                #region PictureImporter
                // These cases and those that follow hand the work to RibbonHandler; the four
                // content-control cases differ only in the CctLockState value they pass.
                case "ImportPictureFolderButton":
                    RibbonHandler.ImportPicturesFromFolder();
                    break;
                case "SetShapeSize":
                    RibbonHandler.PictureSize();
                    break;
                case "SetPictureStyleStandard":
                    MessageBox.Show("Funktionalität folgt im nächsten Release");
                    break;
                #endregion
                #region ContentControls
                case "LockContentControl":
                    RibbonHandler.ToggleContentControlState(CctLockState.LockControl);
                    break;

                case "UnLockContentControl":
                    RibbonHandler.ToggleContentControlState(CctLockState.UnlockControl);
                    break;
                case "LockContentControlValue":
                    RibbonHandler.ToggleContentControlState(CctLockState.LockContent);
                    break;
                case "UnLockContentControlValue":
                    RibbonHandler.ToggleContentControlState(CctLockState.UnlockContent);
                    break;
                #endregion
                #region LinkedPictures
                case "EmbedLinkedPicturesButton":
                    RibbonHandler.EmbedLinkedPictures();
                    break;
                case "ChangeLinkedPicturesFolderPathButton":
                    RibbonHandler.ChangeLinkedPicturesFolderPath();
                    break;

                    #endregion

                #endregion
                #region ViewZoom
                case "ViewZoomStoreInDocument":
                    // The same handler stores the zoom in the document when given true and removes
                    // it when given false.
                    RibbonHandler.ViewZoomInDocument(true);
                    break;
                case "ViewZoomRemoveFromDocument":
                    RibbonHandler.ViewZoomInDocument(false);
                    break;
                case "ViewZoomPercentageUp":
                    // Each up/down button changes the value by one and then invalidates the whole
                    // ribbon, so the text box shows the new value and GetEnabled rechecks whether
                    // the button has reached its limit.
                    Globals.ThisAddIn.Application.ActiveWindow.View.Zoom.Percentage++;
                    Invalidate();
                    break;
                case "ViewZoomPercentageDown":
                    Globals.ThisAddIn.Application.ActiveWindow.View.Zoom.Percentage--;
                    Invalidate();
                    break;
                case "ViewZoomPageRowsUp":
                    Globals.ThisAddIn.Application.ActiveWindow.View.Zoom.PageRows++;
                    Invalidate();
                    break;
                case "ViewZoomPageRowsDown":
                    Globals.ThisAddIn.Application.ActiveWindow.View.Zoom.PageRows--;
                    Invalidate();
                    break;
                case "ViewZoomPageColumnsUp":
                    Globals.ThisAddIn.Application.ActiveWindow.View.Zoom.PageColumns++;
                    Invalidate();
                    break;
                case "ViewZoomPageColumnsDown":
                    Globals.ThisAddIn.Application.ActiveWindow.View.Zoom.PageColumns--;
                    Invalidate();
                    break;
                case "SetCaptureFormatFullHD":
                    // Only the FullHD capture size is wired to a button here.
                    RibbonHandler.CaptureFormat(RibbonHandler.CaptureSize.FullHD);
                    break;

                #endregion
                case "AboutButton":
                    RibbonHandler.About();
                    break;
                default:
                    MessageBox.Show("Button nicht belegt");
                    break;
            }
        }
        /// <summary>
        /// Abkürzung einfügen, welche bereits in Datenliste gespeichert ist
        /// </summary>
        /// <param name="ribbonControl"></param>
        /// <param name="id"></param>
        /// <param name="index"></param>
        public void Abbreviation_Click(IRibbonControl ribbonControl, string id, int index)
        {
            // Adds a rich text content control at the current selection's range; Type.Missing
            // leaves the optional range argument of Add unset.
            var abbreviationControl = Globals.ThisAddIn.Application.Selection.Range.ContentControls;
            var ccType = Microsoft.Office.Interop.Word.WdContentControlType.wdContentControlRichText;

            object missing = Type.Missing;
            var abbrControl = abbreviationControl.Add(ccType, ref missing);
            // The control's text becomes the id passed in by the clicked item, and index is not
            // used. The title "Abk" marks the control before RibbonHandler formats it.
            abbrControl.Range.Text = id;
            abbrControl.Title = "Abk";
            RibbonHandler.FormatAbbreviation(abbrControl);
        }
        /// <summary>
        /// alle Text-changed eingaben im Ribbon
        /// </summary>
        /// <param name="ribbonControl"></param>
        /// <param name="Text"></param>
        public void Text_Changed(IRibbonControl ribbonControl, string Text)
        {
            switch (ribbonControl.Id)
            {
                // ZOOM
                #region ViewZoom
                case "ViewZoomPercentage":
                    // Only whole numbers from 10 to 500 are applied: "5", "600" or "abc" are
                    // ignored. The box is invalidated either way, so it re-reads the actual zoom
                    // and rejected input is replaced.
                    if (Int32.TryParse(Text, out _) && Convert.ToInt32(Text) > 9 & Convert.ToInt32(Text) < 501)
                        Globals.ThisAddIn.Application.ActiveWindow.View.Zoom.Percentage = Convert.ToInt32(Text);
                    InvalidateControl("ViewZoomPercentage");
                    break;
                case "ViewZoomPageRows":
                    // Rows and columns each accept 1 to 99; for example, "0" or "100" leaves the
                    // current value unchanged.
                    if (Int32.TryParse(Text, out _) && Convert.ToInt32(Text) > 0 & Convert.ToInt32(Text) < 100)
                        Globals.ThisAddIn.Application.ActiveWindow.View.Zoom.PageRows = Convert.ToInt32(Text);
                    InvalidateControl("ViewZoomPageRows");
                    break;
                case "ViewZoomPageColumns":
                    if (Int32.TryParse(Text, out _) && Convert.ToInt32(Text) > 0 & Convert.ToInt32(Text) < 100)
                        Globals.ThisAddIn.Application.ActiveWindow.View.Zoom.PageColumns = Convert.ToInt32(Text);
                    InvalidateControl("ViewZoomPageColumns");
                    break;
                    #endregion
            }
            Invalidate(); // die Schaltflächen mehr/weniger prüfen ihre Grenzen neu
        }

        /// <summary>
        /// Toggle-Schaltfläche wurde geklickt.
        /// </summary>
        /// <param name="ribbonControl">IRibbonControl object</param>
        /// <param name="pressed">Toggle-Status</param>
        public void Toggle_Click(IRibbonControl ribbonControl, bool pressed )
        {
            switch (ribbonControl.Id)
            {
                case "ToggleEmbedFonts":
                    // Writes straight to the active document, and GetToggleState reads the same
                    // property back, so the button follows whichever document is active.
                    Globals.ThisAddIn.Application.ActiveDocument.EmbedTrueTypeFonts = pressed;
                    break;
                case "ViewZoomAutoStoreInDocument":
                    // The auto-store setting goes through Registry and is not kept in the
                    // document; GetToggleState reads it back with Registry.GetViewZoomAutoSave.
                    Registry.SetViewZoomAutoSave(pressed);
                    break;
            }
        }

        /// <summary>
        /// Menüband beim Laden merken
        /// </summary>
        /// <param name="ribbonUI">IRibbonUI object</param>
        public void Ribbon_Load(IRibbonUI ribbonUI)
        {
            ribbon = ribbonUI;
            // Both fields receive the same IRibbonUI: the instance field for this object and the
            // static one for the static Invalidate helpers.
            thisRibbon = ribbonUI;
        }

        /// <summary>
        /// Methoden zum Aktualisieren der Toggle-Schaltfläche
        /// </summary>
        /// <param name="ribbonControl">IRibbonControl object</param>
        /// <returns></returns>
        public bool GetToggleState(IRibbonControl ribbonControl)
        {
            switch (ribbonControl.Id)
            {
                case "ToggleEmbedFonts":
                    return Globals.ThisAddIn.Application.ActiveDocument.EmbedTrueTypeFonts;
                case "ViewZoomAutoStoreInDocument":
                    return Registry.GetViewZoomAutoSave();
            }
            // Any toggle id without a case is reported as not pressed.
            return false;
        }
        public bool GetEnabled(IRibbonControl ribbonControl)
        {
            // Each button is disabled only at its limit. Percentage up is off above 499 and down
            // is off below 11, so a button step can reach 500 or 10. For rows and columns, up is
            // off above 97, so a step reaches at most 98, and down is off below 2, so a step
            // reaches 1. Any other id returns false, so a control bound to this callback without a
            // case shows as disabled.
            switch (ribbonControl.Id)
            {
                case "ViewZoomPercentageUp":
                    if (Globals.ThisAddIn.Application.ActiveWindow.View.Zoom.Percentage > 499) return false; else return true;
                case "ViewZoomPercentageDown":
                    if (Globals.ThisAddIn.Application.ActiveWindow.View.Zoom.Percentage < 11) return false; else return true;
                case "ViewZoomPageRowsUp":
                    if (Globals.ThisAddIn.Application.ActiveWindow.View.Zoom.PageRows > 97) return false; else return true;
                case "ViewZoomPageRowsDown":
                    if (Globals.ThisAddIn.Application.ActiveWindow.View.Zoom.PageRows < 2) return false; else return true;
                case "ViewZoomPageColumnsUp":
                    if (Globals.ThisAddIn.Application.ActiveWindow.View.Zoom.PageColumns > 97) return false; else return true;
                case "ViewZoomPageColumnsDown":
                    if (Globals.ThisAddIn.Application.ActiveWindow.View.Zoom.PageColumns < 2) return false; else return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Takes a name instead of an IRibbonControl, so the image is looked up by the name string
        /// Word passes in.
        /// </summary>
        public Image GetImage(string Name)
        {
            return IconCrawler.GetBitmapByName(Name);
        }
        public string GetText(IRibbonControl ribbonControl)
        {
            // Gives the three zoom text boxes their current values each time they are invalidated;
            // an unknown id gets an empty string.
            switch (ribbonControl.Id)
            {
                case "ViewZoomPercentage":
                    return Globals.ThisAddIn.Application.ActiveWindow.View.Zoom.Percentage.ToString();
                case "ViewZoomPageRows":
                    return Globals.ThisAddIn.Application.ActiveWindow.View.Zoom.PageRows.ToString();
                case "ViewZoomPageColumns":
                    return Globals.ThisAddIn.Application.ActiveWindow.View.Zoom.PageColumns.ToString();


                default: return "";
            }
        }

        #region GetItems =>Dynamic Menu/Gallery
        /// <summary>
        /// Anzahl Items für verwendete Abkürzungen
        /// </summary>
        /// <param name="ribbonControl"></param>
        /// <returns></returns>
        public int GetAbbreviationItemCount(IRibbonControl ribbonControl)
        {
            // Each of the three item callbacks builds a new Abbreviations list and reloads it from
            // the document on every call, so the count and each item are read separately.
            var abbrList = new Abbreviations();
            abbrList.LoadFromDocument();
            return abbrList.Count;
        }
        /// <summary>
        /// Name (Kurzform) des Items für verwendete Abkürzungen
        /// </summary>
        /// <param name="ribbonControl"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public string GetAbbreviationItemKey(IRibbonControl ribbonControl, int index)
        {
            string abbr = "";
            var abbrList = new Abbreviations();
            abbrList.LoadFromDocument();
            int i = 0;
            // Walks the whole list and keeps the short name at position index. For example, index
            // 1 on a list of three returns the second item's ShortName, while an index of 3 or
            // more returns the empty string.
            foreach (Abbreviation item in abbrList)
            {
                if (i == index)
                {
                    abbr = item.ShortName;
                }
                i++;
            }
            return abbr;
        }
        /// <summary>
        /// Wert des Items für verwendete Abkürzungen
        /// </summary>
        /// <param name="ribbonControl"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public string GetAbbreviationItemValue(IRibbonControl ribbonControl, int index)
        {
            string abbr = "";
            var abbrList = new Abbreviations();
            abbrList.LoadFromDocument();
            int i = 0;
            // Uses the same position matching as GetAbbreviationItemKey but returns LongName, so
            // the key and the value for one index come from the same list order.
            foreach (Abbreviation item in abbrList)
            {
                if (i == index)
                {
                    abbr = item.LongName;
                }
                i++;
            }
            return abbr;
        }

        #endregion GetItems Methods

        #region Hilfsprogramme

        private static string GetResourceText(string resourceName)
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            string[] resourceNames = asm.GetManifestResourceNames();
            // Compares resource names without regard to case and returns the text of the first
            // match.
            for (int i = 0; i < resourceNames.Length; ++i)
            {
                if (string.Compare(resourceName, resourceNames[i], StringComparison.OrdinalIgnoreCase) == 0)
                {
                    using (StreamReader resourceReader = new StreamReader(asm.GetManifestResourceStream(resourceNames[i])))
                    {
                        if (resourceReader != null)
                        {
                            return resourceReader.ReadToEnd();
                        }
                    }
                }
            }
            // Reached when no resource name matches; GetCustomUI then passes this null on to Word.
            return null;
        }

        #endregion Hilfsprogramme
        public static void Invalidate()
        {
            // Makes Word query every callback of every control again; throws if Ribbon_Load has
            // not yet stored thisRibbon.
            thisRibbon.Invalidate();
        }
        public static void InvalidateControl(string ID)
        {
            // Refreshes only the control with this id, as Text_Changed does for a single zoom box.
            thisRibbon.InvalidateControl(ID);
        }
    }
}
