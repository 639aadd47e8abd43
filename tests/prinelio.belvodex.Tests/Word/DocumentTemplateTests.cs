/*
 * Opens documents through WordHost, whose {{...}} tags set styles, numbering, linked objects,
 * building blocks and section breaks, then calls ribbon callbacks by id through WordHost.Call.
 * Saved files are read back as that tagged text, so exports can be compared line by line. Modal
 * dialogs are handled by ModalDriver handlers given in the order the windows appear, and
 * driver.Messages collects the message-box texts. The bibliography tests change the host's manager
 * file and master list, and put them back in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using Prinelio.Belvodex.Word.Processors;
using Prinelio.Belvodex.Word.ViewModels;
using prinelio.belvodex.Word.Classes;
using prinelio.belvodex.Word.Dialogs;
using Xunit;
using static prinelio.belvodex.Tests.ModalDriver;

namespace prinelio.belvodex.Tests.Word
{
    /// <summary>The ribbon's document and template jobs: version backup, section setup, template, heading list, bibliography lists.</summary>
    public class DocumentTemplateTests
    {
        /// <summary>
        /// Four paragraphs: headings of levels 1 to 3 numbered "1", "1.1" and "1.1.1", then a
        /// non-heading list item "a)". ListStrings returns their numbers in this order.
        /// </summary>
        private const string Headings = "{{Style Überschrift 1}}{{List 1}}Einleitung\n{{Style Überschrift 2}}{{List 1.1}}Teil\n"
            + "{{Style Überschrift 3}}{{List 1.1.1}}Detail\n{{List a)}}Punkt";

        [Fact]
        public void SaveDocumentVersionSavesOriginalAndCopyWithEmbeddedLinksAndPdf()
        {
            // The first paragraph holds a linked picture, an unlinked chart and a linked OLE
            // object, and the second a linked chart. So each embed option counts one object, as
            // the box labels "(1)" show.
            var doc = WordHost.Open(@"Bild {{LinkedPicture C:\Bilder\a.jpg}}{{Chart}}{{LinkedOLEObject C:\Daten\tab.xlsx}}" + "\n" + @"Umsatz {{Chart C:\Daten\a.xlsx}}");
            WordHost.Call("ViewZoomAutoStoreInDocument", "onAction", false);
            // The unsaved change " neu" appears in the original file afterwards, so the original
            // is saved as well as copied.
            doc.Content.InsertAfter(" neu");
            string original = doc.FullName, folder = Path.Combine(WordHost.Folder, "Sicherung"), copy = folder + @"\Bericht.docx";
            string[] seen = null;
            using (new ModalDriver(Work<BackupDocument>(f =>
                {
                    // The first folder dialog is cancelled, which leaves the box at its start
                    // value WordHost.Folder. The second dialog chooses the backup folder.
                    Click(f, "GetFolder");
                    string cancelled = Control<TextBox>(f, "NewFileFolder").Text;
                    Click(f, "GetFolder");
                    Control<TextBox>(f, "NewFileName").Text = "Bericht.docx";
                    foreach (string box in new[] { "EmbedPictures", "EmbedCharts", "EmbedOle", "CreatePDF" }) Control<CheckBox>(f, box).Checked = true;
                    seen = new[] { cancelled, Control<TextBox>(f, "NewFileFolder").Text, Control<CheckBox>(f, "EmbedPictures").Text, Control<CheckBox>(f, "EmbedCharts").Text };
                    Click(f, "OK");
                }), Press(DialogResult.Cancel), ChooseFolder(folder)))
                WordHost.Call("SaveDocumentVersion");

            Assert.Equal(new[] { WordHost.Folder, folder, "Bilder einbetten (1)", "Diagramme einbetten (1)" }, seen);
            Assert.Equal(new[] { @"Bild {{LinkedPicture C:\Bilder\a.jpg}}{{Chart}}{{LinkedOLEObject C:\Daten\tab.xlsx}}", @"Umsatz {{Chart C:\Daten\a.xlsx}} neu" }, File.ReadAllLines(original));
            // In the copy, links become embedded objects: the linked picture becomes Picture, the
            // linked OLE object becomes EmbeddedOLEObject, and the linked chart loses its path.
            Assert.Equal(new[] { "Bild {{Picture}}{{Chart}}{{EmbeddedOLEObject}}", "Umsatz {{Chart}} neu" }, File.ReadAllLines(copy));
            // The PDF holds only the text, without the objects.
            Assert.Equal(new[] { "Bild ", "Umsatz  neu" }, File.ReadAllLines(folder + @"\Bericht.pdf"));
            // The original stays the active document after the copy is saved.
            Assert.Same(doc, WordHost.App.ActiveDocument);
        }

        [Fact]
        public void SaveDocumentVersionRefusesTheOriginalsFolderAndName()
        {
            var doc = WordHost.Open("Text");
            List<string> messages;
            BackupDocument dialog = null;
            // OK is clicked with the suggested name and folder, which are the original's own. The
            // refusal message is answered by Press(OK).
            using (var driver = new ModalDriver(Work<BackupDocument>(f => Click(dialog = f, "OK")), Press(DialogResult.OK)))
            {
                WordHost.Call("SaveDocumentVersion");
                messages = driver.Messages;
            }

            Assert.Equal(new[] { "Bitte einen anderen Namen oder Ordner für die Kopie wählen." }, messages);
            // Nothing is written at the original's path.
            Assert.False(File.Exists(doc.Path + @"\" + doc.Name));
            // the dialog that owned the message is disposed: finalized later, it ended the host
            Assert.True(dialog.IsDisposed);
        }

        /// <summary>The source section's settings, by the option that copies them.</summary>
        private static Dictionary<string, string> Settings(Section s)
        {
            // Each key is the name of the option box that copies these settings, so expected
            // values can be chosen option by option.
            var p = s.PageSetup;
            return new Dictionary<string, string>
            {
                ["WithMargin"] = $"{p.TopMargin} {p.BottomMargin} {p.LeftMargin} {p.RightMargin}",
                ["WithPaperSize"] = p.PaperSize.ToString(),
                ["WithOrientation"] = p.Orientation.ToString(),
                ["WithVerticalAlignment"] = p.VerticalAlignment.ToString(),
                ["WithHeaderDistance"] = p.HeaderDistance.ToString(),
                ["WithFooterDistance"] = p.FooterDistance.ToString(),
                ["WithHeader"] = s.Headers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Text,
                ["WithFooter"] = s.Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Text,
            };
        }

        [Theory]
        [InlineData("WithAllOptions")]
        [InlineData("WithMargin")]
        [InlineData("WithPaperSize")]
        [InlineData("WithOrientation")]
        [InlineData("WithVerticalAlignment")]
        [InlineData("WithHeaderDistance")]
        [InlineData("WithFooterDistance")]
        [InlineData("WithHeader")]
        [InlineData("WithFooter")]
        public void CopySectionSetupCopiesTheCheckedOptionsToTheChosenSections(string option)
        {
            // Two "\f" breaks give three sections. Selecting paragraph 2 makes section 2 the
            // source, and the list offers sections 1 and 3.
            var doc = WordHost.Open("Eins\n\f\nZwei\n\f\nDrei");
            var source = doc.Sections[2];
            var p = source.PageSetup;
            p.TopMargin = p.BottomMargin = p.LeftMargin = p.RightMargin = 20;
            p.PaperSize = WdPaperSize.wdPaperA5;
            p.Orientation = WdOrientation.wdOrientLandscape;
            p.VerticalAlignment = WdVerticalAlignment.wdAlignVerticalCenter;
            p.HeaderDistance = p.FooterDistance = 10;
            source.Headers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Text = "Kopf";
            source.Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Text = "Fuß";
            var before = Settings(doc.Sections[1]);
            doc.Paragraphs[2].Range.Select();

            WordHost.Call("CopySectionSetup");
            // The form is not modal: the call returns with the form open, so it is found in
            // OpenForms and closed by the test itself.
            var form = System.Windows.Forms.Application.OpenForms.OfType<CopySectionSetup>().Single();
            Control<CheckBox>(form, option).Checked = true;
            var sections = Control<ListBox>(form, "Sections");
            Assert.Equal(new[] { "Abschnitt 1", "Abschnitt 3" }, sections.Items.Cast<string>());
            Assert.Equal("Quelle: Abschnitt 2", Control<Label>(form, "SectionSource").Text);
            sections.SetSelected(0, true);
            sections.SetSelected(1, true);
            Click(form, "Transfer");
            form.Close();

            // The checked option takes the source value and every other key keeps section 1's
            // value. Example for WithMargin: margins "20 20 20 20", with paper size and the rest
            // unchanged. WithAllOptions takes everything.
            var expected = Settings(source).ToDictionary(s => s.Key, s => option == "WithAllOptions" || s.Key == option ? s.Value : before[s.Key]);
            Assert.Equal(expected, Settings(doc.Sections[1]));
            Assert.Equal(expected, Settings(doc.Sections[3]));
        }

        private static string Write(string name, string text)
        {
            string path = Path.Combine(WordHost.Folder, name);
            File.WriteAllText(path, text);
            return path;
        }

        private static void Attach(Document doc, object template)
        {
            // The interop setter for AttachedTemplate takes its value as a ref object.
            doc.set_AttachedTemplate(ref template);
        }

        private static string Rows(ListView view)
        {
            // Each row becomes its first column (the "✓" usage mark or empty) followed by its
            // second column (the name), and rows are joined with "|".
            return string.Join("|", view.Items.Cast<ListViewItem>().Select(i => i.Text + i.SubItems[1].Text));
        }

        private static void Select(ListView view, string name)
        {
            // Single throws if no row, or more than one row, has that name.
            view.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == name).Selected = true;
        }

        [Fact]
        public void GetAttachedTemplateShowsTemplateAndBuildingBlocksAndRemovesChosenStyles()
        {
            var doc = WordHost.Open("Text");
            // Each tag adds a building block "gallery=name" to the template, listed as
            // "TabellenPreisliste" and "KopfzeilenLogo".
            string template = Write("Bericht.dotx", "{{BuildingBlock Tabellen=Preisliste}}\n{{BuildingBlock Kopfzeilen=Logo}}");
            Attach(doc, template);
            doc.Styles.Add("Zitat");
            doc.Styles.Add("Betont", WdStyleType.wdStyleTypeCharacter);
            doc.Styles.Add("Fett", WdStyleType.wdStyleTypeCharacter);
            string[] seen = null;
            using (new ModalDriver(Work<AboutTemplate>(f =>
                {
                    seen = new[] { Control<Label>(f, "TemplateName").Text, Rows(Control<ListView>(f, "BuildingBlockList")) };
                    Select(Control<ListView>(f, "ParagraphStyleList"), "Zitat");
                    Click(f, "RemoveParagraphStyle");
                    // The character styles sit on the second tab, which is chosen before a row is
                    // selected there.
                    Control<TabControl>(f, "FormatLibrary").SelectedIndex = 1;
                    Select(Control<ListView>(f, "CharacterStyleList"), "Betont");
                    Click(f, "RemoveCharacterStyle");
                    seen = seen.Concat(new[] { "ParagraphStyleList", "CharacterStyleList" }.Select(l => Rows(Control<ListView>(f, l)))).ToArray();
                })))
                WordHost.Call("GetAttachedTemplate");

            Assert.Equal(new[] { template, "TabellenPreisliste|KopfzeilenLogo", "", "Fett" }, seen);
            Assert.Equal(new[] { "Fett" }, doc.Styles.Cast<Style>().Where(s => !s.BuiltIn).Select(s => s.NameLocal));
        }

        [Theory]
        [InlineData(WdStyleType.wdStyleTypeParagraph, "ParagraphStyleList")]
        [InlineData(WdStyleType.wdStyleTypeCharacter, "CharacterStyleList")]
        [InlineData(WdStyleType.wdStyleTypeTable, "TableStyleList")]
        public void GetAttachedTemplateMarksTheUsedStyles(WdStyleType type, string list)
        {
            // For tables, the tag builds a table in the style Benutzt. For the other types the
            // style is added and applied to paragraph 2. Either way Unbenutzt stays unused.
            var doc = WordHost.Open(type == WdStyleType.wdStyleTypeTable ? "{{Table Benutzt}}\nText" : "Erster\nZweiter");
            if (type != WdStyleType.wdStyleTypeTable)
            {
                doc.Styles.Add("Benutzt", type);
                doc.Paragraphs[2].Range.set_Style("Benutzt");
            }
            doc.Styles.Add("Unbenutzt", type);
            string rows = null;
            using (new ModalDriver(Work<AboutTemplate>(f => rows = Rows(Control<ListView>(f, list)))))
                WordHost.Call("GetAttachedTemplate");
            // A view model built on its own must report the same rows and usage marks as the
            // dialog.
            var model = new AboutTemplateViewModel();
            var styles = list == "ParagraphStyleList" ? model.ParagraphStyles : list == "CharacterStyleList" ? model.CharacterStyles : model.TableStyles;

            Assert.Equal("✓Benutzt|Unbenutzt", rows);
            Assert.Equal(rows, string.Join("|", styles.Select(s => (s.IsUsed ? "✓" : "") + s.Name)));
        }

        [Fact]
        public void NewAttachedTemplateAttachesTheChosenDotxAndKeepsTheTemplateWhenCancelled()
        {
            var doc = WordHost.Open("Text");
            string template = Write("Brief.dotx", "Vorlage"), normal = doc.AttachedTemplate.FullName, filter = null;
            // A cancelled file dialog leaves the attached template unchanged.
            using (new ModalDriver(Press(DialogResult.Cancel))) WordHost.Call("NewAttachedTemplate");
            Assert.Equal(normal, doc.AttachedTemplate.FullName);

            using (new ModalDriver(f =>
                {
                    // The handler receives the window, and reflection reads the dialog object
                    // behind it from the non-public field "owner" to get its Filter. Then the
                    // template is chosen.
                    filter = ((System.Windows.Forms.FileDialog)f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f)).Filter;
                    ChooseFile(template)(f);
                }))
                WordHost.Call("NewAttachedTemplate");

            Assert.Equal("Word Templates (*.dotx)|*.dotx", filter);
            Assert.Equal(template, doc.AttachedTemplate.FullName);
        }

        [Fact]
        public void UpdateStyleFromTemplateBringsTheTemplatesStylesIntoTheDocument()
        {
            var doc = WordHost.Open("Text");
            Attach(doc, Write("Format.dotx", "{{Style Vorlagenformat}}Muster"));
            // Vorlagenformat exists only in the template until the update brings it into the
            // document.
            WordHost.Call("UpdateStyleFromTemplate");
            Assert.Equal("Vorlagenformat", doc.Styles["Vorlagenformat"].NameLocal);
        }

        [Fact]
        public void RemoveAttachedTemplateFallsBackToNormal()
        {
            var doc = WordHost.Open("Text");
            Attach(doc, Write("Alt.dotx", "Vorlage"));
            WordHost.Call("RemoveAttachedTemplate");
            Assert.EndsWith("Normal.dotm", doc.AttachedTemplate.FullName);
        }

        private static string[] ListStrings(Document doc)
        {
            return doc.Paragraphs.Cast<Paragraph>().Select(p => p.Range.ListFormat.ListString).ToArray();
        }

        [Fact]
        public void RemoveHeadingListRemovesTheNumberingOfTheCheckedHeadingsAndAsksForOne()
        {
            var doc = WordHost.Open(Headings);
            var messages = new List<string>();
            string[] unchanged = null;
            // The first dialog clicks RemoveListing with nothing checked, and the message is
            // answered by OK. The second checks items 0 and 2, Einleitung and Detail.
            using (var driver = new ModalDriver(
                Work<RemoveHeadingList>(f => Click(f, "RemoveListing")), Press(DialogResult.OK),
                Work<RemoveHeadingList>(f =>
                {
                    var headings = Control<CheckedListBox>(f, "Headings");
                    headings.SetItemChecked(0, true);
                    headings.SetItemChecked(2, true);
                    Click(f, "RemoveListing");
                })))
            {
                WordHost.Call("RemoveHeadingList");
                unchanged = ListStrings(doc);
                WordHost.Call("RemoveHeadingList");
                messages = driver.Messages;
            }

            Assert.Equal(new[] { "Bitte mindestens eine Überschrift wählen." }, messages);
            Assert.Equal(new[] { "1", "1.1", "1.1.1", "a)" }, unchanged);
            // Only the checked headings lose their numbers. "1.1" is still shown, and "a)", which
            // is not a heading, is untouched.
            Assert.Equal(new[] { "", "1.1", "", "a)" }, ListStrings(doc));
        }

        [Theory]
        [InlineData("Überschrift 2", ",1,,1.1.1,a)")]
        [InlineData("Überschrift 1|Überschrift 2|Überschrift 3|Überschrift 4", ",,,,a)")]
        public void RemoveListingOfTheViewModelRemovesOnlyTheChosenLevels(string chosen, string expected)
        {
            var doc = WordHost.Open(Headings);
            var model = new RemoveHeadingListViewModel();
            foreach (string heading in chosen.Split('|')) model.SelectedHeadings.Add(heading);
            model.RemoveListingCommand.Execute(null);
            // Substring(1) drops the leading comma: ",1,,1.1.1,a)" becomes "1", "", "1.1.1", "a)".
            // So choosing level 2 strips only "1.1". Choosing level 4 as well, although no such
            // heading exists, changes nothing else.
            Assert.Equal(expected.Substring(1).Split(','), ListStrings(doc));
        }

        [Fact]
        public void BibliographyMasterlistManagerAddsActivatesRemovesAndSavesLists()
        {
            var doc = WordHost.Open("Text");
            // "neu" does not exist yet. "alt" exists with an empty Sources root.
            string neu = Path.Combine(WordHost.Folder, "Neu.xml"), alt = Write("Alt.xml", "<Sources/>");
            string[] seen = null;
            List<string> messages;
            try
            {
                using (var driver = new ModalDriver(Work<BibliographyMasterManager>(f =>
                    {
                        var view = Control<ListView>(f, "MasterLists");
                        // NewList uses ChooseFile(neu) and creates that file with a Sources root.
                        // AddList uses ChooseFile(alt).
                        Click(f, "NewList");
                        Click(f, "AddList");
                        Select(view, neu);
                        Click(f, "SetAutoload");
                        Select(view, neu);
                        Click(f, "ActivateList");
                        seen = new[] { Rows(view), WordHost.App.ActiveMasterList };
                        // Once deleted, alt cannot be loaded. Activating it shows the message,
                        // which is answered by Press(OK), and neu stays active.
                        File.Delete(alt);
                        Select(view, alt);
                        Click(f, "ActivateList");
                        // RemoveList drops alt, which is still selected, so only the start entry
                        // and neu remain.
                        Click(f, "RemoveList");
                        Click(f, "Save");
                        seen = seen.Concat(new[] { WordHost.App.ActiveMasterList, Rows(view) }).ToArray();
                    }), ChooseFile(neu), ChooseFile(alt), Press(DialogResult.OK)))
                {
                    WordHost.Call("BibliographyMasterlistManager");
                    messages = driver.Messages;
                }
            }
            finally
            {
                // The host's auto-load list is loaded again even if an assertion inside fails, so
                // later tests start from it.
                WordHost.App.LoadMasterList(WordHost.AutoLoadMasterList);
            }

            string q = WordHost.AutoLoadMasterList;
            // The start entry is the host's auto-load list. After SetAutoload only neu is marked,
            // and activation makes neu the active master list.
            Assert.Equal(new[] { $"{q}|✓{neu}|{alt}", neu, neu, $"{q}|✓{neu}" }, seen);
            Assert.Equal(new[] { "Die Datei konnte nicht geladen werden." }, messages);
            Assert.Equal("Sources", System.Xml.Linq.XElement.Load(neu).Name.LocalName);
            // Save writes the entries and the auto-load mark to the manager file.
            Assert.Equal(new[] { q, neu }, BibliographyMasterProcessor.LoadMasterManagerFile(WordHost.ManagerFile).Select(m => m.FileName));
            Assert.Equal(neu, BibliographyMasterProcessor.LoadMasterManagerFile(WordHost.ManagerFile).Single(m => m.AutoLoad).FileName);
        }

        /// <summary>
        /// Removing the only entry and saving must leave a manager file with no entries. The file's
        /// text is restored afterwards.
        /// </summary>
        [Fact]
        public void BibliographyMasterlistManagerSavesTheListWhenEveryEntryIsRemoved()
        {
            WordHost.Open("Text");
            string before = File.ReadAllText(WordHost.ManagerFile);
            try
            {
                WordHost.WriteManagerFile(new BibMasterItem("a.xml", true));
                using (new ModalDriver(Work<BibliographyMasterManager>(f =>
                    {
                        Select(Control<ListView>(f, "MasterLists"), "a.xml");
                        Click(f, "RemoveList");
                        Click(f, "Save");
                    })))
                    WordHost.Call("BibliographyMasterlistManager");
                Assert.Empty(BibliographyMasterProcessor.LoadMasterManagerFile(WordHost.ManagerFile));
            }
            finally
            {
                File.WriteAllText(WordHost.ManagerFile, before);
            }
        }

        [Fact]
        public void SetAutoloadMarksOnlyTheSelectedListAndRemoveAutoloadClearsAll()
        {
            WordHost.Open("Text");
            // a.xml and c.xml start marked as auto-load.
            WordHost.WriteManagerFile(new BibMasterItem("a.xml", true), new BibMasterItem("b.xml", false), new BibMasterItem("c.xml", true));
            var rows = new List<string>();
            using (new ModalDriver(Work<BibliographyMasterManager>(f =>
                {
                    var view = Control<ListView>(f, "MasterLists");
                    Select(view, "b.xml");
                    // Marking b.xml clears the other marks. RemoveAutoload then clears every mark,
                    // not only that of the selected row.
                    Click(f, "SetAutoload");
                    rows.Add(Rows(view));
                    Click(f, "RemoveAutoload");
                    rows.Add(Rows(view));
                })))
                WordHost.Call("BibliographyMasterlistManager");

            Assert.Equal(new[] { "a.xml|✓b.xml|c.xml", "a.xml|b.xml|c.xml" }, rows);
        }
    }
}
