/*
 * Drives the Word add-in's picture, content-control, linked-picture, zoom and window commands
 * through WordHost, which opens each document and invokes the ribbon callback named for a control
 * id. A ModalDriver answers the dialogs a command opens, with handlers such as Work, ChooseFolder
 * and Press acting on forms, folder pickers and message boxes, and its Messages list collects the
 * message texts shown. Results are read back from the Word object model: paragraph styles and
 * texts, inline shape types, scales and links, content-control locks, custom document properties,
 * zoom values and the application window.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using prinelio.belvodex.Word.Dialogs;
using Xunit;
using static prinelio.belvodex.Tests.ModalDriver;

namespace prinelio.belvodex.Tests.Word
{
    /// <summary>Word jobs W13-W21: pictures, content-control locks, linked pictures, zoom and window size.</summary>
    public class PictureViewTests
    {
        /// <summary>A folder with a.jpg, b.jpeg, c.png and Unterordner\c.jpg.</summary>
        private static string PictureFolder()
        {
            // Each call gets its own folder named by a new GUID, so tests never see each other's
            // files. By the tests below, a non-recursive import finds two pictures (a.jpg,
            // b.jpeg), a recursive one three by adding Unterordner\c.jpg, and c.png is not
            // counted.
            string folder = Path.Combine(WordHost.Folder, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "Unterordner"));
            foreach (string file in new[] { "a.jpg", "b.jpeg", "c.png", Path.Combine("Unterordner", "c.jpg") })
                File.WriteAllText(Path.Combine(folder, file), "");
            return folder;
        }

        /// <summary>The paragraphs as "style:text" (inline shapes as "#").</summary>
        private static string Paragraphs(Document doc)
        {
            return string.Join("|", doc.Paragraphs.Cast<Paragraph>().Select(p =>
                ((Microsoft.Office.Interop.Word.Style)p.Range.Style).NameLocal + ":" + p.Range.Text.TrimEnd('\r').Replace('\u0001', '#')));
        }

        /// <summary>
        /// Read anew on every use, so it follows whichever window is active, including the window
        /// of a document reopened later in a test.
        /// </summary>
        private static Zoom Zoom => WordHost.App.ActiveWindow.View.Zoom;

        /// <summary>
        /// Puts the three values the zoom controls show and bound into a known state before a test
        /// types into or steps them.
        /// </summary>
        private static void SetZoom(int percentage, int rows, int columns)
        {
            Zoom.Percentage = percentage;
            Zoom.PageRows = rows;
            Zoom.PageColumns = columns;
        }

        [Fact]
        public void ImportPictureFolderButton_InsertsPicturesWithCaptionsAltTextAndStyle()
        {
            string folder = PictureFolder();
            // A Text paragraph, then Ende in the custom style Bildabsatz, which gives the dialog
            // one non-built-in style to offer.
            var doc = WordHost.Open("Text\n{{Style Bildabsatz}}Ende");
            // The first handler works the import dialog; GetFolder opens a folder picker that the
            // second handler answers with the prepared folder, after which the button text reports
            // two pictures.
            using (var driver = new ModalDriver(
                Work<ImportPicturesFromFolder>(form =>
                {
                    Control<Button>(form, "GetFolder").PerformClick();
                    Assert.Equal("2 Bilder einlesen", Control<Button>(form, "ImportPictures").Text);
                    // With built-in styles hidden, only the document's custom Bildabsatz is left
                    // in the list.
                    Control<CheckBox>(form, "HideBuiltIn").Checked = true;
                    var styles = Control<ComboBox>(form, "ParagraphStyle");
                    Assert.Equal(new object[] { "Bildabsatz" }, styles.Items.Cast<object>());
                    styles.SelectedIndex = 0;
                    Control<Button>(form, "ImportPictures").PerformClick();
                }),
                ChooseFolder(folder)))
            {
                WordHost.Call("ImportPictureFolderButton");
            }

            // Pictures are inserted before Text, each in the chosen style and followed by a
            // Beschriftung caption numbered from 1; the style on Ende is untouched.
            Assert.Equal("Bildabsatz:#|Beschriftung:Abbildung 1|Bildabsatz:#|Beschriftung:Abbildung 2|Standard:Text|Bildabsatz:Ende", Paragraphs(doc));
            // With the alternative-text option left as the dialog shows it, each picture's
            // alternative text equals its caption.
            Assert.Equal(new[] { "Abbildung 1", "Abbildung 2" }, doc.InlineShapes.Cast<InlineShape>().Select(s => s.AlternativeText));
            Assert.All(doc.InlineShapes.Cast<InlineShape>(), s => Assert.Equal(WdInlineShapeType.wdInlineShapePicture, s.Type));
        }

        /// <summary>
        /// Cases: not recursive, linked, titles from file names gives two pictures captioned a and
        /// b, without extensions; recursive, embedded and linked, custom title Foto gives three
        /// linked pictures captioned Foto 1 to Foto 3; recursive, embedded, no title gives three
        /// plain pictures and no captions.
        /// </summary>
        [Theory]
        [InlineData(false, "LinkPictures", "PictureTitleFilename", "", "a|b")]
        [InlineData(true, "EmbedAndLinkPictures", "PictureTitleCustom", "Foto", "Foto 1|Foto 2|Foto 3")]
        [InlineData(true, "EmbedPictures", null, "", "")]
        public void ImportPictureFolder_OptionsChooseFilesLinkingAndCaptions(bool recursive, string storage, string title, string customTitle, string captions)
        {
            string folder = PictureFolder();
            var doc = WordHost.Open("Text");
            using (var driver = new ModalDriver(Work<ImportPicturesFromFolder>(form =>
            {
                Control<TextBox>(form, "PictureFolder").Text = folder;
                Control<CheckBox>(form, "Recursive").Checked = recursive;
                Control<RadioButton>(form, storage).Checked = true;
                Control<CheckBox>(form, "EnablePictureTitle").Checked = title != null;
                if (title != null) Control<RadioButton>(form, title).Checked = true;
                Control<TextBox>(form, "CustomPictureTitle").Text = customTitle;
                // Off, so the alternative text stays empty whatever the title.
                Control<CheckBox>(form, "UseTitleAsAlternativetext").Checked = false;
                Control<Button>(form, "ImportPictures").PerformClick();
            })))
            {
                WordHost.Call("ImportPictureFolderButton");
            }

            var shapes = doc.InlineShapes.Cast<InlineShape>().ToList();
            Assert.Equal(recursive ? 3 : 2, shapes.Count);
            // Embed-and-link yields linked pictures; only EmbedPictures yields plain ones.
            var type = storage == "EmbedPictures" ? WdInlineShapeType.wdInlineShapePicture : WdInlineShapeType.wdInlineShapeLinkedPicture;
            Assert.All(shapes, s => Assert.Equal(type, s.Type));
            Assert.All(shapes, s => Assert.Equal("", s.AlternativeText));
            // The first shape links a.jpg, so a.jpg is inserted first and its link keeps the full
            // path in the chosen folder.
            if (type == WdInlineShapeType.wdInlineShapeLinkedPicture)
                Assert.Equal(Path.Combine(folder, "a.jpg"), shapes[0].LinkFormat.SourceFullName);
            Assert.Equal(captions, string.Join("|", doc.Paragraphs.Cast<Paragraph>()
                .Where(p => ((Microsoft.Office.Interop.Word.Style)p.Range.Style).NameLocal == "Beschriftung").Select(p => p.Range.Text.TrimEnd('\r'))));
        }

        /// <summary>
        /// Cases: a folder that was never created yields the no-pictures message; real pictures
        /// with the custom title chosen but left empty yield the title message.
        /// </summary>
        [Theory]
        [InlineData(false, "", "Im Verzeichnis wurden keine Bilder gefunden.")]
        [InlineData(true, "", "Bitte einen Titel eingeben.")]
        public void ImportPictureFolder_RefusesEmptyFolderAndMissingCustomTitle(bool withPictures, string customTitle, string message)
        {
            string folder = withPictures ? PictureFolder() : Path.Combine(WordHost.Folder, "fehlt");
            var doc = WordHost.Open("Text");
            // Press(OK) closes the single message box, and driver.Messages keeps its text for the
            // check below.
            using (var driver = new ModalDriver(Work<ImportPicturesFromFolder>(form =>
            {
                Control<TextBox>(form, "PictureFolder").Text = folder;
                Control<RadioButton>(form, "PictureTitleCustom").Checked = true;
                Control<TextBox>(form, "CustomPictureTitle").Text = customTitle;
                Control<Button>(form, "ImportPictures").PerformClick();
                // A refusal leaves the dialog open instead of closing it.
                Assert.True(form.Visible);
            }), Press(DialogResult.OK)))
            {
                WordHost.Call("ImportPictureFolderButton");
                Assert.Equal(new[] { message }, driver.Messages);
            }
            // Nothing was inserted, so the document still holds only its Text paragraph.
            Assert.Equal("Standard:Text", Paragraphs(doc));
        }

        [Fact]
        public void SetShapeSize_ScalesTheSelectedPictures()
        {
            // Paragraph 1 holds an embedded picture, Text and a linked picture; paragraph 2 holds
            // another picture, which lies outside the selection.
            var doc = WordHost.Open("{{Picture}}Text{{LinkedPicture C:\\Bilder\\a.jpg}}\n{{Picture}}");
            doc.Paragraphs[1].Range.Select();
            WordHost.Call("SetShapeSize");
            // The size dialog is still open after the callback returns, so it is found among the
            // open forms and worked directly.
            var form = System.Windows.Forms.Application.OpenForms.OfType<PictureSize>().Single();
            using (new ModalDriver())
            {
                Control<TextBox>(form, "Percent").Text = "50";
                Control<Button>(form, "ScalePictures").PerformClick();
                form.Close();
            }
            // Height and width per shape: both shapes in paragraph 1, the linked one included, are
            // at 50, while the picture in paragraph 2 stays at 100.
            Assert.Equal(new[] { 50f, 50f, 50f, 50f, 100f, 100f },
                doc.InlineShapes.Cast<InlineShape>().SelectMany(s => new[] { s.ScaleHeight, s.ScaleWidth }));
        }

        /// <summary>
        /// Cases: 0 and the word zehn are rejected as not a whole number above 0 while the picture
        /// is selected; a valid 50 with only the Text paragraph selected reports that no pictures
        /// are marked.
        /// </summary>
        [Theory]
        [InlineData("0", true, "Bitte eine ganze Zahl größer 0 eingeben.")]
        [InlineData("zehn", true, "Bitte eine ganze Zahl größer 0 eingeben.")]
        [InlineData("50", false, "Keine Bilder markiert.")]
        public void SetShapeSize_RefusesNonPositiveValuesAndEmptySelection(string percent, bool select, string message)
        {
            // Paragraph 1 holds the only picture; select decides whether it or the Text paragraph
            // is selected.
            var doc = WordHost.Open("{{Picture}}\nText");
            (select ? doc.Paragraphs[1] : doc.Paragraphs[2]).Range.Select();
            WordHost.Call("SetShapeSize");
            var form = System.Windows.Forms.Application.OpenForms.OfType<PictureSize>().Single();
            using (var driver = new ModalDriver(Press(DialogResult.OK)))
            {
                Control<TextBox>(form, "Percent").Text = percent;
                Control<Button>(form, "ScalePictures").PerformClick();
                form.Close();
                Assert.Equal(new[] { message }, driver.Messages);
            }
            // A refusal leaves the picture at its original 100 percent.
            Assert.Equal(100f, doc.InlineShapes.Cast<InlineShape>().Single().ScaleHeight);
        }

        [Fact]
        public void SetPictureStyleStandard_AnnouncesTheNextRelease()
        {
            WordHost.Open("Text");
            using (var driver = new ModalDriver(Press(DialogResult.OK)))
            {
                WordHost.Call("SetPictureStyleStandard");
                // The command only shows this notice; the document is not checked for changes.
                Assert.Equal(new[] { "Funktionalität folgt im nächsten Release" }, driver.Messages);
            }
        }

        /// <summary>Controls: locked control, locked contents, neither, temporary; states as S(control locked) I(contents locked).</summary>
        [Theory]
        [InlineData("LockContentControl", "2 geänderte Elemente, 1 ignoriert.", "S- SI S- --")]
        [InlineData("UnLockContentControl", "1 geänderte Elemente, 1 ignoriert.", "-- -I -- --")]
        [InlineData("LockContentControlValue", "2 geänderte Elemente, 1 ignoriert.", "SI -I -I --")]
        [InlineData("UnLockContentControlValue", "1 geänderte Elemente, 1 ignoriert.", "S- -- -- --")]
        public void ContentControlLocks_CountChangedAndIgnoreTemporaryControls(string id, string message, string states)
        {
            // One rich-text control per paragraph. Locking the control skips the first, already
            // locked, changes the second and third and ignores the temporary fourth: 2 changed, 1
            // ignored. Unlocking it changes only the first. Locking contents changes the first and
            // third, the second having it already; unlocking contents changes only the second. A
            // control already in the target state is not counted.
            var doc = WordHost.Open("A\nB\nC\nD");
            var controls = doc.Paragraphs.Cast<Paragraph>().Select(p => p.Range.ContentControls.Add(WdContentControlType.wdContentControlRichText)).ToList();
            controls[0].LockContentControl = true;
            controls[1].LockContents = true;
            controls[3].Temporary = true;
            using (var driver = new ModalDriver(Press(DialogResult.OK)))
            {
                WordHost.Call(id);
                Assert.Equal(new[] { message }, driver.Messages);
            }
            Assert.Equal(states, string.Join(" ", controls.Select(c => (c.LockContentControl ? "S" : "-") + (c.LockContents ? "I" : "-"))));
        }

        [Fact]
        public void EmbedLinkedPicturesButton_EmbedsLinkedInlineAndFloatingPictures()
        {
            // A floating shape linked to b.jpg, an inline picture linked to a.jpg and a linked
            // chart; the pictures are embedded, while the chart keeps its link.
            var doc = WordHost.Open("{{Shape LinkedPicture C:\\Bilder\\b.jpg}}\nText{{LinkedPicture C:\\Bilder\\a.jpg}}{{Chart C:\\Daten\\a.xlsx}}");
            WordHost.Call("EmbedLinkedPicturesButton");
            // Saving writes the document back in the notation it was opened from, so the file
            // lines show the result.
            doc.Save();
            Assert.Equal(new[] { "{{Shape Picture}}", "Text{{Picture}}{{Chart C:\\Daten\\a.xlsx}}" }, File.ReadAllLines(doc.FullName));
        }

        /// <summary>
        /// Choosing E:\Neu keeps the file name a.jpg and replaces only its folder; cancelling the
        /// folder picker leaves the link as it was.
        /// </summary>
        [Theory]
        [InlineData(true, "E:\\Neu\\a.jpg")]
        [InlineData(false, "C:\\Bilder\\a.jpg")]
        public void ChangeLinkedPicturesFolderPath_PointsLinksIntoTheChosenFolder(bool choose, string source)
        {
            var doc = WordHost.Open("{{LinkedPicture C:\\Bilder\\a.jpg}}{{Picture}}");
            using (new ModalDriver(choose ? ChooseFolder("E:\\Neu") : Press(DialogResult.Cancel)))
            {
                WordHost.Call("ChangeLinkedPicturesFolderPathButton");
            }
            Assert.Equal(source, doc.InlineShapes.Cast<InlineShape>().First().LinkFormat.SourceFullName);
            // The embedded picture has no link format and is left without one.
            Assert.Null(doc.InlineShapes.Cast<InlineShape>().Last().LinkFormat);
        }

        [Fact]
        public void ViewZoomStoreAndRemove_KeepTheZoomInTheDocumentAcrossSaveAndReopen()
        {
            // Automatic storing is switched off first, so only the explicit store command writes
            // the zoom before the save.
            WordHost.Call("ViewZoomAutoStoreInDocument", "onAction", false);
            var doc = WordHost.Open("Text");
            SetZoom(150, 2, 3);
            WordHost.Call("ViewZoomStoreInDocument");
            doc.Save();

            // Opening the saved file applies the stored zoom to its new window, which Zoom now
            // reads.
            var reopened = WordHost.App.Documents.Open(doc.FullName);
            Assert.Equal(new[] { 150, 2, 3 }, new[] { Zoom.Percentage, Zoom.PageRows, Zoom.PageColumns });

            WordHost.Call("ViewZoomRemoveFromDocument");
            // Removing clears the custom properties the store wrote; the document was opened with
            // none of its own.
            Assert.Empty((IEnumerable)reopened.CustomDocumentProperties);
        }

        [Fact]
        public void ViewZoomControls_StepTypeShowAndInvalidate()
        {
            WordHost.Open("Text");
            var invalidated = new System.Collections.Generic.List<string>();
            // A null id means the whole ribbon was invalidated, recorded as *.
            Action<string> record = id => invalidated.Add(id ?? "*");
            WordHost.RibbonUI.Invalidated += record;
            try
            {
                // The checked results imply a fresh view of 100 percent, 1 row and 1 column:
                // percentage up gives 101, rows up, up, down give 2, and columns up gives 2.
                foreach (string id in new[] { "ViewZoomPercentageUp", "ViewZoomPageRowsUp", "ViewZoomPageRowsUp", "ViewZoomPageColumnsUp", "ViewZoomPageRowsDown" })
                    WordHost.Call(id);
                Assert.Equal(new[] { "101", "2", "2" }, new[] { "ViewZoomPercentage", "ViewZoomPageRows", "ViewZoomPageColumns" }.Select(id => WordHost.Call(id, "getText")));
                WordHost.Call("ViewZoomPercentage", "onChange", "250");
                WordHost.Call("ViewZoomPercentageDown");
                // Typing 250 and stepping down gives 249, a step of 1.
                Assert.Equal("249", WordHost.Call("ViewZoomPercentage", "getText"));
                Assert.Equal(new[] { "*", "*", "*", "*", "*", "ViewZoomPercentage", "*", "*" }, invalidated);
            }
            finally
            {
                // Unsubscribing in finally keeps this handler from recording invalidations in
                // later tests, even when an assertion fails.
                WordHost.RibbonUI.Invalidated -= record;
            }
        }

        /// <summary>
        /// Each case starts from 50 percent, 5 rows and 5 columns. Percentages from 10 to 500 and
        /// rows or columns from 1 to 99 are taken as typed; 9, 501, 0, 100, abc and 2,5 are
        /// dropped, and the box shows the previous value again.
        /// </summary>
        [Theory]
        [InlineData("ViewZoomPercentage", "9", "50")]
        [InlineData("ViewZoomPercentage", "10", "10")]
        [InlineData("ViewZoomPercentage", "500", "500")]
        [InlineData("ViewZoomPercentage", "501", "50")]
        [InlineData("ViewZoomPercentage", "abc", "50")]
        [InlineData("ViewZoomPageRows", "0", "5")]
        [InlineData("ViewZoomPageRows", "1", "1")]
        [InlineData("ViewZoomPageRows", "99", "99")]
        [InlineData("ViewZoomPageRows", "100", "5")]
        [InlineData("ViewZoomPageColumns", "0", "5")]
        [InlineData("ViewZoomPageColumns", "1", "1")]
        [InlineData("ViewZoomPageColumns", "99", "99")]
        [InlineData("ViewZoomPageColumns", "100", "5")]
        [InlineData("ViewZoomPageColumns", "2,5", "5")]
        public void ViewZoomTypedValues_OutsideTheRangeOrNotNumbersAreIgnored(string id, string text, string shown)
        {
            WordHost.Open("Text");
            SetZoom(50, 5, 5);
            WordHost.Call(id, "onChange", text);
            Assert.Equal(shown, WordHost.Call(id, "getText"));
        }

        /// <summary>
        /// Percentage up is enabled at 499 but not 500, down at 11 but not 10; rows or columns up
        /// at 97 but not 98, down at 2 but not 1.
        /// </summary>
        [Theory]
        [InlineData("ViewZoomPercentageUp", 499, 1, 1, true)]
        [InlineData("ViewZoomPercentageUp", 500, 1, 1, false)]
        [InlineData("ViewZoomPercentageDown", 11, 1, 1, true)]
        [InlineData("ViewZoomPercentageDown", 10, 1, 1, false)]
        [InlineData("ViewZoomPageRowsUp", 100, 97, 1, true)]
        [InlineData("ViewZoomPageRowsUp", 100, 98, 1, false)]
        [InlineData("ViewZoomPageRowsDown", 100, 2, 1, true)]
        [InlineData("ViewZoomPageRowsDown", 100, 1, 1, false)]
        [InlineData("ViewZoomPageColumnsUp", 100, 1, 97, true)]
        [InlineData("ViewZoomPageColumnsUp", 100, 1, 98, false)]
        [InlineData("ViewZoomPageColumnsDown", 100, 1, 2, true)]
        [InlineData("ViewZoomPageColumnsDown", 100, 1, 1, false)]
        public void ViewZoomStepButtons_AreEnabledWithinTheLimits(string id, int percentage, int rows, int columns, bool enabled)
        {
            WordHost.Open("Text");
            SetZoom(percentage, rows, columns);
            Assert.Equal(enabled, WordHost.Call(id, "getEnabled"));
        }

        [Fact]
        public void SetCaptureFormatFullHD_PutsTheNormalWindowAtTheOriginInFullHDSize()
        {
            var app = WordHost.App;
            WordHost.Open("Text");
            // From a maximized window at 20,20, the command restores a normal window at the
            // top-left corner, 1440 wide and 810 high.
            app.WindowState = WdWindowState.wdWindowStateMaximize;
            app.Top = app.Left = 20;
            WordHost.Call("SetCaptureFormatFullHD");
            Assert.Equal(new object[] { WdWindowState.wdWindowStateNormal, 0, 0, 1440, 810 }, new object[] { app.WindowState, app.Top, app.Left, app.Width, app.Height });
        }
    }
}
