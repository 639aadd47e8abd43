/*
 * Drives the add-in's abbreviation feature through its ribbon callbacks and dialogs, and calls
 * AbbreviationProcessor directly: the manager dialog that edits a document list and a master list
 * file, the drop-down that inserts a formatted abbreviation, and the buttons that insert and
 * update abbreviation tables. Open creates the document, stores its list and then points the
 * master setting at keine.xml, a file no helper writes. Master writes a list file and makes it the
 * active master, so tests call it after Open, or Open would overwrite the setting. Dialog handlers
 * are passed to ModalDriver in the order the tests expect the windows to appear.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Interop.Word;
using prinelio.belvodex.Word.Classes;
using prinelio.belvodex.Word.Dialogs;
using Prinelio.Belvodex.Word.Processors;
using Prinelio.Belvodex.Word.ViewModels;
using Xunit;
using static prinelio.belvodex.Tests.ModalDriver;
using Model = Prinelio.Belvodex.Word.Models.Abbreviation;

namespace prinelio.belvodex.Tests.Word
{
    public class AbbreviationTests
    {
        /// <summary>
        /// The index order matches the symbols "~_^" in Styles: 0 is the hidden control character,
        /// 1 is lowered, 2 is raised. The formatting test checks these three font flags on the
        /// document's styles.
        /// </summary>
        private static readonly string[] CharStyles = { "Abkürzung Steuerzeichen", "Abkürzung tief", "Abkürzung hoch" };

        /// <summary>A master list file as the add-in writes it (short=long pairs), remembered as the active master.</summary>
        private static string Master(params string[] pairs)
        {
            // A GUID name gives each call its own file in the shared host folder, so repeated
            // Master calls in one test do not overwrite each other.
            string file = Path.Combine(WordHost.Folder, Guid.NewGuid().ToString("N") + ".xml");
            new AbbreviationProcessor().ExportToFileSystem(Models(pairs), file);
            // The last Master call wins. In the import test, "other" is written first and "master"
            // second, so "master" is the active one.
            prinelio.belvodex.Share.Data.Registry.SetAbbreviationMasterfile(file);
            return file;
        }

        /// <summary>A fresh document holding the text and the abbreviation list (short=long pairs), with a master of none.</summary>
        private static Document Open(string text, params string[] pairs)
        {
            var doc = WordHost.Open(text);
            // The list is stored only when pairs are given. With none, the document has no
            // abbreviation list at all.
            if (pairs.Any()) new AbbreviationProcessor().StoreInDocument(Models(pairs));
            // This is set after the list is stored, so a test starts with no usable master until
            // it calls Master.
            prinelio.belvodex.Share.Data.Registry.SetAbbreviationMasterfile(Path.Combine(WordHost.Folder, "keine.xml"));
            return doc;
        }

        private static IEnumerable<Model> Models(string[] pairs)
        {
            // Each pair is split at '=', and parts 0 and 1 become short and long name:
            // "H#2O=Wasser" gives ("H#2O", "Wasser"). A pair without '=' has no p[1] and throws
            // when the sequence is enumerated.
            return pairs.Select(p => p.Split('=')).Select(p => new Model(p[0], p[1]));
        }

        /// <summary>Inserts the abbreviation at the start of the paragraph as the ribbon's menu does.</summary>
        private static void Use(Document doc, int paragraph, string shortName)
        {
            // The paragraph range is collapsed to its start and selected, so the drop-down's
            // onAction inserts at the beginning of the paragraph, before its text.
            var range = doc.Paragraphs[paragraph].Range;
            range.Collapse();
            range.Select();
            WordHost.Call("AbbreviationDropDown", "onAction", shortName, 0);
        }

        private static List<string> Items(Form form, string view)
        {
            // Each row's subitems are joined with "|". Document rows start with a usage column
            // that is "✓" for a used abbreviation and empty otherwise, so "|kW|Kilowatt" is an
            // unused entry.
            return Control<ListView>(form, view).Items.Cast<ListViewItem>()
                .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToList();
        }

        private static void Select(Form form, string view, int index)
        {
            // The old selection is cleared first, so only the given row is selected. The manager's
            // buttons then act on that one row.
            Control<ListView>(form, view).SelectedItems.Clear();
            Control<ListView>(form, view).Items[index].Selected = true;
        }

        private static void Enter(Form form, string shortName, string longName)
        {
            // The short name goes into a RichTextBox and the long name into a TextBox. InsertItem
            // then adds the pair.
            Control<RichTextBox>(form, "ShortNameEntry").Text = shortName;
            Control<TextBox>(form, "LongNameEntry").Text = longName;
            Click(form, "InsertItem");
        }

        private static void Manage(params Action<Form>[] steps)
        {
            // The driver is created before the button call, so it is in place when the modal
            // manager opens. It is disposed once the call returns.
            using (new ModalDriver(steps))
                WordHost.Call("AbbreviationManageButton");
        }

        private static List<ContentControl> Controls(Document doc, string title)
        {
            // Inserted abbreviations carry the title "Abk" and tables carry "AbkVerzeichnis".
            return doc.ContentControls.Cast<ContentControl>().Where(c => c.Title == title).ToList();
        }

        /// <summary>Each character's character style: ~ control character (hidden), _ subscript, ^ superscript, . none.</summary>
        private static string Styles(ContentControl control)
        {
            // For each character, the three styles are tried in order by searching the whole
            // control range for that character in that style. The first hit picks "~", "_" or "^",
            // and no hit gives '.' through DefaultIfEmpty(3). Because Find matches anywhere in the
            // range, a character that occurs more than once reports the style of whichever
            // occurrence matches first. Example: "NH#4*+" gives "..~_~^".
            return new string(control.Range.Text.Select(c => "~_^."[Enumerable.Range(0, 3).Where(i =>
            {
                var find = control.Range.Find;
                find.Text = c.ToString();
                object style = CharStyles[i];
                find.set_Style(ref style);
                return find.Execute();
            }).DefaultIfEmpty(3).First()]).ToArray());
        }

        /// <summary>
        /// Edits both lists in one session: H#2O goes to both lists, m² goes only to the document,
        /// kW is copied from master to document and m² from document to master. Save then writes
        /// the master file and the document's XML part, and refreshes the drop-down.
        /// </summary>
        [Fact]
        public void ManagerInsertsCopiesAndSavesDocumentAndMasterList()
        {
            var doc = Open("Text");
            string master = Master("kW=Kilowatt");
            var invalidated = new List<string>();
            // Records each control id the ribbon invalidates. The handler is removed again after
            // the session so it does not outlive this test.
            WordHost.RibbonUI.Invalidated += invalidated.Add;
            List<string> documentView = null, masterView = null;
            Manage(Work<AbbreviationManager>(form =>
            {
                // The box is checked only around the first Enter, so H#2O is added to both lists
                // while later entries go only to the document list.
                Control<CheckBox>(form, "AlwaysUpdateMaster").Checked = true;
                Enter(form, "H#2O", "Wasser");
                Control<CheckBox>(form, "AlwaysUpdateMaster").Checked = false;
                Control<RichTextBox>(form, "ShortNameEntry").Text = "m";
                // InsertSymbol opens a second modal window. The second handler types "²" into it
                // and accepts, which turns "m" into "m²".
                Click(form, "InsertSymbol");
                Control<TextBox>(form, "LongNameEntry").Text = "Quadratmeter";
                Click(form, "InsertItem");
                // The master rows are then H#2O and kW, so index 1 is kW. Copying puts it into the
                // document list.
                Select(form, "MasterView", 1);
                Click(form, "CopyItem");
                // The document rows are now H#2O, kW and m², so index 2 is m². It is copied into
                // the master, which closes the gap.
                Select(form, "DocumentView", 2);
                Click(form, "CopyItem");
                Click(form, "Save");
                documentView = Items(form, "DocumentView");
                masterView = Items(form, "MasterView");
            }), form =>
            {
                Control<TextBox>(form, "Symbol").Text = "²";
                ((Button)form.AcceptButton).PerformClick();
            });
            WordHost.RibbonUI.Invalidated -= invalidated.Add;

            // Every document row has an empty usage column, because nothing has been inserted into
            // the text.
            Assert.Equal(new[] { "|H#2O|Wasser", "|kW|Kilowatt", "|m²|Quadratmeter" }, documentView);
            Assert.Equal(new[] { "H#2O|Wasser", "kW|Kilowatt", "m²|Quadratmeter" }, masterView);
            Assert.Equal(new[] { "H#2O", "kW", "m²" }, XDocument.Parse(File.ReadAllText(master)).Descendants("ShortName").Select(e => e.Value));
            Assert.Equal(master, prinelio.belvodex.Share.Data.Registry.GetAbbreviationMasterfile());
            // The saved list is found through the custom property AbbreviationID, which holds the
            // id of the custom XML part. That part must hold three Item nodes.
            string id = doc.CustomDocumentProperties["AbbreviationID"].Value;
            var part = doc.CustomXMLParts.SelectByID(id);
            Assert.Equal(3, part.SelectNodes("//Item").Cast<object>().Count());
            Assert.Contains("AbbreviationDropDown", invalidated);
        }

        /// <summary>
        /// Checks that cancelled dialogs change nothing while the active master is switched. The
        /// first cancel closes the symbol window, so ShortNameEntry keeps "m"; the second cancel
        /// closes the first import file dialog. NewMaster then chooses "fresh", and the next two
        /// imports choose "other" and "fresh".
        /// </summary>
        [Fact]
        public void ManagerStartsAndImportsMasterListsAndKeepsAllOnCancel()
        {
            Open("Text", "kW=Kilowatt");
            string other = Master("H#2O=Wasser", "A=Ampere");
            string master = Master("kW=Kilowatt"), fresh = Path.Combine(WordHost.Folder, Guid.NewGuid().ToString("N") + ".xml");
            var seen = new List<string>();
            // Records the active-master label and the master rows after each step.
            Action<Form> look = form => seen.Add(Control<Label>(form, "ActiveMaster").Text + " " + string.Join(",", Items(form, "MasterView")));
            Manage(Work<AbbreviationManager>(form =>
            {
                Control<RichTextBox>(form, "ShortNameEntry").Text = "m";
                Click(form, "InsertSymbol");
                Click(form, "ImportMaster");
                look(form);
                Click(form, "NewMaster");
                look(form);
                Click(form, "ImportMaster");
                look(form);
                Click(form, "ImportMaster");
                look(form);
                seen.Add(Control<RichTextBox>(form, "ShortNameEntry").Text);
            }), Press(DialogResult.Cancel), Press(DialogResult.Cancel), ChooseFile(fresh), ChooseFile(other), ChooseFile(fresh));

            // Step by step: the cancelled import keeps master with kW, the new list "fresh" is
            // empty, importing "other" shows its two rows in the order A, H#2O, and importing
            // "fresh" again shows it empty. The short name stays "m".
            Assert.Equal(new[] { master + " kW|Kilowatt", fresh + " ", other + " A|Ampere,H#2O|Wasser", fresh + " ", "m" }, seen);
        }

        /// <summary>
        /// Four manager sessions in a row. The first fills both lists with kW and A and saves. The
        /// second and third each remove one document row and save. The last only looks. Removing
        /// document rows never touches the master, which keeps both entries throughout.
        /// </summary>
        [Fact]
        public void SavedListsReloadAndAnEmptyDocumentListLeavesTheDocument()
        {
            var doc = Open("Text");
            // Writes an empty master file and makes it active, so the first session's Save has a
            // file to write the two entries to.
            Master();
            var seen = new List<string>();
            Action<Form> look = form => seen.Add(string.Join(",", Items(form, "DocumentView")) + " / " + string.Join(",", Items(form, "MasterView")));
            Manage(Work<AbbreviationManager>(form =>
            {
                Control<CheckBox>(form, "AlwaysUpdateMaster").Checked = true;
                Enter(form, "kW", "Kilowatt");
                Enter(form, "A", "Ampere");
                Click(form, "Save");
            }));
            Manage(Work<AbbreviationManager>(form =>
            {
                look(form);
                // The document rows are A, kW, so index 1 removes kW.
                Select(form, "DocumentView", 1);
                Click(form, "RemoveItem");
                Click(form, "Save");
            }));
            Manage(Work<AbbreviationManager>(form =>
            {
                look(form);
                Select(form, "DocumentView", 0);
                Click(form, "RemoveItem");
                Click(form, "Save");
            }));
            Manage(Work<AbbreviationManager>(look));

            Assert.Equal(new[] { "|A|Ampere,|kW|Kilowatt / A|Ampere,kW|Kilowatt", "|A|Ampere / A|Ampere,kW|Kilowatt", " / A|Ampere,kW|Kilowatt" }, seen);
            // Once the document list is empty, saving removes the custom XML part and the
            // AbbreviationID property. Reading the missing property then throws ArgumentException.
            Assert.Empty(doc.CustomXMLParts.Cast<object>());
            Assert.Throws<ArgumentException>(() => doc.CustomDocumentProperties["AbbreviationID"]);
        }

        /// <summary>
        /// Emptying the master must rewrite the file with no entries, both through the dialog and
        /// through the view model alone.
        /// </summary>
        [Fact]
        public void RemovingEveryMasterEntryEmptiesTheMasterFile()
        {
            Open("Text");
            string master = Master("kW=Kilowatt");
            Manage(Work<AbbreviationManager>(form =>
            {
                Select(form, "MasterView", 0);
                Click(form, "RemoveItem");
                Click(form, "Save");
            }));
            Assert.Empty(XDocument.Parse(File.ReadAllText(master)).Descendants("ShortName"));

            // A new active master with A is set up for the view-model route, which works without
            // the dialog.
            master = Master("A=Ampere");
            var model = new AbbreviationManageViewModel();
            model.MasterAbbreviations.Clear();
            // With MasterAbbreviations cleared, StoreAbbreviations must still write the file, now
            // without any ShortName.
            model.StoreAbbreviations();
            Assert.Empty(XDocument.Parse(File.ReadAllText(master)).Descendants("ShortName"));
        }

        /// <summary>
        /// The chosen file has a root that is not an abbreviation list, so the import throws. After
        /// that the master list, its file and the active-master setting must be unchanged.
        /// </summary>
        [Fact]
        public void ImportOfAFileThatIsNoListKeepsTheMasterListAndReleasesTheFile()
        {
            Open("Text");
            string master = Master("kW=Kilowatt"), other = Path.Combine(WordHost.Folder, Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(other, "<Liste/>");
            Manage(Work<AbbreviationManager>(form =>
            {
                // ThrowsAny accepts InvalidOperationException or any type derived from it.
                Assert.ThrowsAny<InvalidOperationException>(() => Click(form, "ImportMaster"));
                Click(form, "Save");
            }), ChooseFile(other));

            // Writing the file again succeeds only if the failed import left no handle open on it.
            File.WriteAllText(other, "<Liste/>");
            Assert.Equal(new[] { "kW" }, XDocument.Parse(File.ReadAllText(master)).Descendants("ShortName").Select(e => e.Value));
            Assert.Equal(master, prinelio.belvodex.Share.Data.Registry.GetAbbreviationMasterfile());
        }

        /// <summary>
        /// Copy and remove follow the list that was clicked last. RemoveItem is enabled after a
        /// master row is selected, even though the selected document row kW is in use. The second
        /// remove deletes V from the master, not A from the document.
        /// </summary>
        [Fact]
        public void CopyAndRemoveActOnTheListSelectedLast()
        {
            var doc = Open("Leistung", "kW=Kilowatt");
            Use(doc, 1, "kW");
            Master("A=Ampere", "V=Volt");
            bool enabled = false;
            List<string> documentView = null, masterView = null;
            Manage(Work<AbbreviationManager>(form =>
            {
                Select(form, "DocumentView", 0);
                Select(form, "MasterView", 0);
                enabled = Control<Button>(form, "RemoveItem").Enabled;
                Click(form, "CopyItem");
                // The document rows are now A (copied, unused) and kW (used), so index 0 is A. The
                // master row V is selected after it, so V is the one removed.
                Select(form, "DocumentView", 0);
                Select(form, "MasterView", 1);
                Click(form, "RemoveItem");
                documentView = Items(form, "DocumentView");
                masterView = Items(form, "MasterView");
            }));

            Assert.True(enabled);
            Assert.Equal(new[] { "|A|Ampere", "✓|kW|Kilowatt" }, documentView);
            Assert.Equal(new[] { "A|Ampere" }, masterView);
        }

        /// <summary>
        /// The document rows are H#2O then kW. Selecting kW, which is used in the text, disables
        /// RemoveItem; selecting the unused H#2O enables it.
        /// </summary>
        [Fact]
        public void UsedAbbreviationCannotBeRemoved()
        {
            var doc = Open("Leistung\nText", "kW=Kilowatt", "H#2O=Wasser");
            Use(doc, 1, "kW");
            var enabled = new List<bool>();
            List<string> view = null;
            Manage(Work<AbbreviationManager>(form =>
            {
                Select(form, "DocumentView", 1);
                enabled.Add(Control<Button>(form, "RemoveItem").Enabled);
                Select(form, "DocumentView", 0);
                enabled.Add(Control<Button>(form, "RemoveItem").Enabled);
                view = Items(form, "DocumentView");
            }));

            Assert.Equal(new[] { "|H#2O|Wasser", "✓|kW|Kilowatt" }, view);
            Assert.Equal(new[] { false, true }, enabled);
        }

        /// <summary>
        /// The drop-down items are sorted by short name, with the long names as labels. The chosen
        /// item is inserted at the start of paragraph 2 as a content control titled "Abk", with its
        /// markup styled.
        /// </summary>
        [Fact]
        public void MenuListsTheDocumentsAbbreviationsAndInsertsTheChosenOneFormatted()
        {
            var doc = Open("Ammoniak\n ist giftig", "NH#3=Ammoniak", "NH#4*+=Ammonium", "H#2O=Wasser");

            int count = (int)WordHost.Call("AbbreviationDropDown", "getItemCount");
            var keys = Enumerable.Range(0, count).Select(i => WordHost.Call("AbbreviationDropDown", "getItemID", i));
            var labels = Enumerable.Range(0, count).Select(i => WordHost.Call("AbbreviationDropDown", "getItemLabel", i));
            Assert.Equal(new[] { "H#2O", "NH#3", "NH#4*+" }, keys);
            Assert.Equal(new[] { "Wasser", "Ammoniak", "Ammonium" }, labels);

            var range = doc.Paragraphs[2].Range;
            range.Collapse();
            range.Select();
            // NH#4*+ is item 2 in the sorted list.
            WordHost.Call("AbbreviationDropDown", "onAction", "NH#4*+", 2);

            var control = Assert.Single(Controls(doc, "Abk"));
            Assert.Equal("NH#4*+ ist giftig\r", doc.Paragraphs[2].Range.Text);
            // "..~_~^": N and H plain, '#' hidden, '4' lowered, '*' hidden, '+' raised. So '#'
            // lowers the next character and '*' raises it.
            Assert.Equal("..~_~^", Styles(control));
        }

        /// <summary>
        /// "x#": a trailing '#' is hidden and has nothing to lower. "#*a": '*' after '#' is still
        /// hidden as a control character and raises 'a'.
        /// </summary>
        [Theory]
        [InlineData("x#", ".~")]
        [InlineData("#*a", "~~^")]
        public void FormattingHidesControlCharactersAndLowersOrRaisesTheNext(string text, string styles)
        {
            var doc = WordHost.Open("Text");
            var control = doc.Paragraphs[1].Range.ContentControls.Add(WdContentControlType.wdContentControlRichText);
            control.Range.Text = text;
            RibbonHandler.FormatAbbreviation(control);
            Assert.Equal(styles, Styles(control));
            // Word reports a set boolean font flag as -1. So the three styles must be hidden,
            // subscript and superscript respectively.
            Assert.Equal(new[] { -1, -1, -1 }, new[] { doc.Styles[CharStyles[0]].Font.Hidden, doc.Styles[CharStyles[1]].Font.Subscript, doc.Styles[CharStyles[2]].Font.Superscript });
        }

        /// <summary>
        /// Paragraph 2 carries the style Verzeichnis and is replaced by a table titled
        /// "AbkVerzeichnis". Its rows are "short&lt;TAB&gt;long", sorted by short name and
        /// separated by paragraph marks. With unused entries all three rows appear, otherwise only
        /// the used kW. An empty style choice gives Abbildungsverzeichnis.
        /// </summary>
        [Theory]
        [InlineData(true, "Verzeichnis", "Verzeichnis", "H#2O\tWasser\rkW\tKilowatt\rm*2\tQuadratmeter")]
        [InlineData(false, "", "Abbildungsverzeichnis", "kW\tKilowatt")]
        public void TableListsTheAbbreviationsInTheChosenStyle(bool unused, string choice, string style, string text)
        {
            var doc = Open("Leistung\n{{Style Verzeichnis}}Abkürzungen\nEnde", "kW=Kilowatt", "m*2=Quadratmeter", "H#2O=Wasser");
            Use(doc, 1, "kW");
            doc.Paragraphs[2].Range.Select();
            List<string> choices = null;
            using (new ModalDriver(Work<AbbreviationTOC>(form =>
            {
                // With OnlyTemplateFormats checked, the style list offers only Verzeichnis, as the
                // assertion on choices shows.
                Control<CheckBox>(form, "OnlyTemplateFormats").Checked = true;
                choices = Control<ComboBox>(form, "ParagraphStyle").Items.Cast<string>().ToList();
                Control<ComboBox>(form, "ParagraphStyle").Text = choice;
                Control<CheckBox>(form, "WithUnusedAbbreviations").Checked = unused;
                Click(form, "Insert");
            })))
            {
                WordHost.Call("AbbreviationTableButton");
            }

            Assert.Equal(new[] { "Verzeichnis" }, choices);
            var table = Assert.Single(Controls(doc, "AbkVerzeichnis"));
            Assert.Equal(text, table.Range.Text);
            Assert.All(table.Range.Paragraphs.Cast<Paragraph>(), p => Assert.Equal(style, p.Range.Style.NameLocal));
            // "Ende" stays the last paragraph, so the table takes the place of the selected
            // paragraph without swallowing the following one.
            Assert.Equal("Ende\r", doc.Paragraphs[doc.Paragraphs.Count].Range.Text);
            Assert.Equal(unused, Styles(table).Contains("_")); // formatted as the abbreviations: H#2O's 2 lowered
        }

        /// <summary>
        /// Two empty table controls are refilled by one update. The question about unused
        /// abbreviations is asked once for both: Yes adds the unused V and No leaves only kW.
        /// </summary>
        [Theory]
        [InlineData(DialogResult.Yes, "kW\tKilowatt\rV\tVolt")]
        [InlineData(DialogResult.No, "kW\tKilowatt")]
        public void UpdateRefillsEveryTableAsAnswered(DialogResult answer, string text)
        {
            var doc = Open("Leistung\nA\nB", "kW=Kilowatt", "V=Volt");
            Use(doc, 1, "kW");
            foreach (int i in new[] { 2, 3 })
            {
                var table = doc.Paragraphs[i].Range.ContentControls.Add(WdContentControlType.wdContentControlRichText);
                table.Title = "AbkVerzeichnis";
                // The placeholder text is set to an empty string.
                table.SetPlaceholderText(Text: "");
            }
            using (var driver = new ModalDriver(Press(answer)))
            {
                WordHost.Call("AbbreviationTableUpdateButton");
                Assert.Equal(new[] { "Unbenutzte Abkürzungen berücksichtigen?" }, driver.Messages);
            }
            // Both tables get identical text.
            Assert.Equal(new[] { text, text }, Controls(doc, "AbkVerzeichnis").Select(c => c.Range.Text));
            // After the update, ShowAll must be off in the active pane.
            Assert.False(WordHost.App.ActiveWindow.ActivePane.View.ShowAll);
        }

        /// <summary>
        /// Uses the processor alone, without dialogs. Loading gives A and kW, and CheckUsage marks
        /// only kW, which is in the text.
        /// </summary>
        [Fact]
        public void OtherVersionProcessorKeepsTheSameListsAndUsage()
        {
            var doc = Open("Leistung", "kW=Kilowatt", "A=Ampere");
            Use(doc, 1, "kW");
            var processor = new AbbreviationProcessor();
            var list = processor.LoadFromDocument();
            foreach (var item in list) item.CheckUsage();
            Assert.Equal(new[] { "A False", "kW True" }, list.Select(a => a.ShortName + " " + a.IsUsed));

            string file = Path.Combine(WordHost.Folder, Guid.NewGuid().ToString("N") + ".xml");
            // The list is written reversed, yet importing returns A, kW. So the order read back
            // does not depend on the order written.
            processor.ExportToFileSystem(list.Reverse(), file);
            Assert.Equal(new[] { "A", "kW" }, processor.ImportFromFileSystem(file).Select(a => a.ShortName));
            // After the list is removed from the document, loading it again yields an empty list.
            processor.RemoveFromDocument();
            Assert.Empty(processor.LoadFromDocument());
        }
    }
}
