/*
 * Drives the Excel add-in's ribbon through ExcelHost's process-wide App, Ribbon and Invalidated
 * and checks the effect on workbooks loaded from text, while ModalDriver answers each dialog or
 * message box a callback opens. Most tests start with Open, which loads a fresh workbook, sets the
 * selection toggle to match the selection and empties Invalidated, so ribbon state left by an
 * earlier test does not leak in. Because that state is shared, tests run one at a time, as the
 * assembly's collection behaviour requires. Results are read back as cell text, format conditions,
 * toggle states or captured messages.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using prinelio.belvodex.Excel.Dialogs;
using prinelio.belvodex.Share.Dialogs;
using Xunit;
using static prinelio.belvodex.Tests.Excel.ExcelHost;

namespace prinelio.belvodex.Tests.Excel
{
    public class ExcelTests
    {
        /// <summary>
        /// Passed for optional COM parameters of get_Address and FormatConditions.Add so their
        /// defaults apply.
        /// </summary>
        private static readonly object Missing = System.Reflection.Missing.Value;

        [Fact]
        public void EveryRibbonControlHasItsCallbackCase()
        {
            // Any attribute named on..., get... or loadImage names a callback; GetMethod by name
            // alone finds only public methods, so each such name must be public on Ribbon.
            var callbacks = RibbonXml.Descendants().SelectMany(e => e.Attributes()).Where(a => a.Name.LocalName.StartsWith("on") || a.Name.LocalName.StartsWith("get") || a.Name.LocalName == "loadImage");
            Assert.All(callbacks, a => Assert.NotNull(Ribbon.GetType().GetMethod(a.Value)));
            Assert.All(RibbonXml.Descendants().Attributes("image"), a => Assert.NotNull(Ribbon.GetImage(a.Value)));

            // Ribbon's public static properties serve as its stored settings, compared before and
            // after typing into an edit box.
            var properties = Ribbon.GetType().GetProperties(BindingFlags.Public | BindingFlags.Static);
            foreach (var control in RibbonXml.Descendants().Where(e => e.Attribute("onAction") != null || e.Attribute("onChange") != null))
            {
                var id = control.Attribute("id").Value;
                Open("1\t=A1*2|2");
                var before = properties.Select(p => p.GetValue(null)).ToList();
                // Only the first window gets a step (Cancel); any further window is cancelled,
                // reported in Unexpected and makes Dispose throw.
                using (var driver = new ModalDriver(ModalDriver.Press(DialogResult.Cancel)))
                {
                    if (control.Name.LocalName == "button") Click(id);
                    if (control.Name.LocalName == "toggleButton") Toggle(id, false);
                    if (control.Name.LocalName == "editBox")
                    {
                        Type(id, "7");
                        // Typing "7" must change at least one static property, otherwise the edit
                        // box's id is named in the failure.
                        Assert.False(before.SequenceEqual(properties.Select(p => p.GetValue(null))), id);
                    }
                    // The test treats this message as the sign that a control id has no case in
                    // the click handler.
                    Assert.DoesNotContain("Button nicht belegt", driver.Messages);
                }
            }
        }

        [Theory]
        [InlineData("WorksheetRemoveEmptyRows", "\n\n\n\n\n\n\n\na\n\n\n\tc", "a\n\tc")]
        [InlineData("WorksheetRemoveEmptyColumns", "\t\t\t\t\t\t\t\ta\t\t\tb\n\t\t\t\t\t\t\t\t\t\tc", "a\t\tb\n\tc")]
        public void EmptyRowsAndColumnsAreRemovedFromTheEnd(string id, string text, string expected)
        {
            // Empty rows and columns anywhere are removed: in the column case a, c and b sit in
            // columns I, K and L, so columns A to H and J go and the three become A, B and C.
            var sheet = Open(text);
            Click(id);
            Assert.Equal(expected, sheet.ToText());
        }

        [Fact]
        public void UsedRangeIsShown()
        {
            // Cells fill only C2 and D3, so the used range skips the empty first row and the
            // columns A and B and counts two rows and two columns.
            Open("\n\t\ta\n\t\t\t~");
            using (var driver = new ModalDriver(ModalDriver.Press(DialogResult.OK)))
            {
                Click("WorksheetShowUsedRange");
                Assert.Equal("Spalten: 2\n Zeilen: 2\n Bereich: $C$2:$D$3", driver.Messages.Single());
            }
        }

        [Theory]
        [InlineData("RowHeightValue", "SetRowHeight", null)]
        [InlineData("ColumnWidthValue", "SetColumnWidth", null)]
        [InlineData("RowHeightValue", "SetRowHeight", "A4:A5")]
        [InlineData("ColumnWidthValue", "SetColumnWidth", "A4:A5")]
        public void TypedNumberSizesUsedRangeOrSelection(string edit, string button, string selection)
        {
            // Without a selection the used range is B1:B2; A4:A5 lies outside it, and with A4:A5
            // selected B1:B2 must stay untouched.
            var sheet = Open("\ta\n\tb", selection);
            Type(edit, "24");
            // The invalid entry "2x" must not replace the 24 typed before, so the button still
            // applies 24.
            Type(edit, "2x");
            Click(button);

            bool rows = edit == "RowHeightValue";
            var sized = sheet.Range(selection ?? "B1:B2");
            var other = sheet.Range(selection == null ? "A4:A5" : "B1:B2");
            Assert.Equal(selection != null, Pressed("ToggleEditSelection"));
            Assert.Equal(24.0, rows ? sized.RowHeight : sized.ColumnWidth);
            Assert.NotEqual(24.0, rows ? other.RowHeight : other.ColumnWidth);
        }

        [Theory]
        [InlineData("ConvertFormulaToAbsolute", null, "1\t=$A$1+$A$1*SUM($A$1:$B$1)|2\n=$A$1|1")]
        [InlineData("ConvertFormulaToAbsoluteRow", null, "1\t=A$1+A$1*SUM(A$1:B$1)|2\n=A$1|1")]
        [InlineData("ConvertFormulaToAbsoluteColumn", null, "1\t=$A1+$A1*SUM($A1:$B1)|2\n=$A1|1")]
        [InlineData("ConvertFormulaToRelative", null, "1\t=A1+A1*SUM(A1:B1)|2\n=A1|1")]
        [InlineData("ConvertFormulaToValue", null, "1\t2\n1")]
        [InlineData("ConvertFormulaToRelative", "B1:B2", "1\t=A1+A1*SUM(A1:B1)|2\n=$A$1|1")]
        [InlineData("ConvertFormulaToValue", "B1:B2", "1\t2\n=$A$1|1")]
        [InlineData("ConvertFormulaToValue", "B1", "1\t2\n=$A$1|1")]
        [InlineData("ConvertFormulaToRelative", "A1", "1\t=A1+$A$1*SUM(A$1:$B1)|2\n=$A$1|1")]
        public void FormulasAreConvertedInUsedRangeOrSelection(string id, string selection, string expected)
        {
            // One source holds relative, absolute and mixed references; a selection limits the
            // conversion, so with B1 or B1:B2 chosen A2 keeps =$A$1, and selecting A1, which holds
            // no formula, leaves every formula as it was.
            var sheet = Open("1\t=A1+$A$1*sum(A$1:$B1)|2\n=$A$1|1", selection);
            Click(id);
            Assert.Equal(expected, sheet.ToText());
        }

        [Fact]
        public void SheetsAreShownAndHiddenButNotTheLastVisible()
        {
            Open("[Tabelle1]\n1\n[Tabelle2]\n2\n[Tabelle3] hidden\n3");
            var sheets = App.Sheets.Cast<Worksheet>().ToList();
            // Steps run inside the dialog's own loop, so the message box raised by HideSheets is
            // answered by the second step, Press(OK).
            using (var driver = new ModalDriver(ModalDriver.Work<ToggleSheetVisibility>(dialog =>
            {
                // Shows Tabelle3, then selects all three visible sheets to hide; hiding every
                // sheet is refused for the last one, which stays visible and active.
                ModalDriver.Control<ListBox>(dialog, "InvisibleSheets").SetSelected(0, true);
                ModalDriver.Control<Button>(dialog, "ShowSheets").PerformClick();
                var shown = ModalDriver.Control<ListBox>(dialog, "VisibleSheets");
                for (int i = 0; i < shown.Items.Count; i++) shown.SetSelected(i, true);
                ModalDriver.Control<Button>(dialog, "HideSheets").PerformClick();
            }), ModalDriver.Press(DialogResult.OK)))
            {
                Click("SheetVisibility");
                Assert.Equal("Das letzte aktive Blatt kann nicht ausgeblendet werden", driver.Messages.Single());
            }
            Assert.Equal(new[] { "Tabelle3" }, sheets.Where(s => s.Visible == XlSheetVisibility.xlSheetVisible).Select(s => s.Name));
            Assert.Equal("Tabelle3", ((Worksheet)App.ActiveSheet).Name);
        }

        [Fact]
        public void ChartSheetsAreListed()
        {
            Open("[Tabelle1]\n1\n[Tabelle2] hidden\n2");
            ((WorkbookClass)App.ActiveWorkbook).AddChart("Diagramm1");
            // Read while the dialog is open, since Work closes it afterwards; hidden Tabelle2 must
            // be absent and the chart sheet listed after Tabelle1.
            string[] shown = null;
            using (new ModalDriver(ModalDriver.Work<ToggleSheetVisibility>(dialog => shown = ModalDriver.Control<ListBox>(dialog, "VisibleSheets").Items.Cast<string>().ToArray())))
            {
                Click("SheetVisibility");
            }
            Assert.Equal(new[] { "Tabelle1", "Diagramm1" }, shown);
        }

        [Fact]
        public void WindowIsSizedForFullHDCapture()
        {
            // Starting maximized proves the callback switches the window to normal before sizing
            // it to 1440 by 810, a 16:9 ratio at the origin.
            App.WindowState = XlWindowState.xlMaximized;
            Click("SetCaptureFormatFullHD");
            Assert.Equal(new[] { 0, 0, 1440, 810.0 }, new[] { App.Top, App.Left, App.Width, App.Height });
            Assert.Equal(XlWindowState.xlNormal, App.WindowState);
        }

        [Fact]
        public void AboutShowsTheInstalledVersion()
        {
            // ExcelHost's static constructor registered Installer.Version, which the About dialog
            // must display.
            string version = null;
            using (new ModalDriver(ModalDriver.Work<About>(about => version = ModalDriver.Control<Label>(about, "VersionValue").Text)))
            {
                Click("About");
            }
            Assert.Equal(Installer.Version, version);
        }

        [Theory]
        [InlineData("ToggleFormulaVisibility", "1\t=A1*2|2\n=A1|1", "$B$1 $A$2", "=ISTFORMEL({0})")]
        [InlineData("ToggleLockedCellVisibility", "~\t1\n2\t~3", "$A$1 $B$2", "=NICHT(ZELLE(\"Schutz\";{0}))")]
        public void HighlightIsSetShownAsPressedAndRemoved(string id, string text, string cells, string formula)
        {
            // Each listed cell gets exactly one condition with its own absolute address, e.g. $B$1
            // gives =ISTFORMEL($B$1); every other used cell gets none.
            var sheet = Open(text);
            Toggle(id, true);
            Assert.True(Pressed(id));
            foreach (Range cell in sheet.UsedRange)
            {
                // A1 style with default absolute flags yields addresses like $B$1, matching the
                // list in cells.
                var address = cell.get_Address(Missing, Missing, XlReferenceStyle.xlA1, Missing, Missing);
                var expected = cells.Split(' ').Contains(address) ? new[] { string.Format(formula, address) } : new string[0];
                Assert.Equal(expected, cell.FormatConditions.Cast<FormatCondition>().Select(c => c.Formula1));
            }

            Toggle(id, false);
            Assert.False(Pressed(id));
            Assert.Equal(0, sheet.UsedRange.FormatConditions.Count);
        }

        [Fact]
        public void HighlightRemovalLeavesOtherConditions()
        {
            // A foreign condition of the same shape pointing at $A$1 and an unrelated one must
            // both survive, in order, while the add-in's own condition for B1 is gone.
            var sheet = Open("1\t=A1*2|2");
            var conditions = sheet.Cell(1, 2).FormatConditions;
            conditions.Add(XlFormatConditionType.xlExpression, Missing, "=ISTFORMEL($A$1)", Missing, Missing, Missing, Missing, Missing);
            conditions.Add(XlFormatConditionType.xlExpression, Missing, "=B1>1", Missing, Missing, Missing, Missing, Missing);
            Toggle("ToggleFormulaVisibility", true);
            Toggle("ToggleFormulaVisibility", false);
            Assert.Equal(new[] { "=ISTFORMEL($A$1)", "=B1>1" }, conditions.Cast<FormatCondition>().Select(c => c.Formula1));
        }

        [Theory]
        [InlineData("ToggleFormulaVisibility")]
        [InlineData("ToggleLockedCellVisibility")]
        public void HighlightIsShownAsPressedBesideADataBar(string id)
        {
            // An existing data bar must not make the toggle read as pressed before it is switched
            // on.
            Open("~\t=1|1").UsedRange.FormatConditions.AddDatabar();
            Assert.False(Pressed(id));
            Toggle(id, true);
            Assert.True(Pressed(id));
            Toggle(id, false);
            Assert.False(Pressed(id));
        }

        [Fact]
        public void ScreenUpdatingIsOnAgainWhenTheSheetHasNoFormulas()
        {
            // With no formula cells the toggle throws, yet screen updating must be switched back
            // on.
            Open("1\t2");
            Assert.Throws<System.Runtime.InteropServices.COMException>(() => Toggle("ToggleFormulaVisibility", true));
            Assert.True(App.ScreenUpdating);
        }

        [Theory]
        [InlineData(DialogResult.Yes)]
        [InlineData(DialogResult.No)]
        public void MoreThan500FormulasAreHighlightedOnlyWhenConfirmed(DialogResult answer)
        {
            // 501 formula cells exceed the limit of 500 that triggers the confirmation naming the
            // count.
            var sheet = Open(string.Join("\n", Enumerable.Repeat("=1|1", 501)));
            using (var driver = new ModalDriver(ModalDriver.Press(answer)))
            {
                Toggle("ToggleFormulaVisibility", true);
                Assert.Equal("501 Zellen mit Formeln im benutzten Bereich. Wirklich alle markieren/demarkieren?", driver.Messages.Single());
            }
            bool yes = answer == DialogResult.Yes;
            // On No nothing is marked, the toggle stays unpressed and its id is invalidated so the
            // ribbon redraws it released.
            Assert.Equal(yes ? 501 : 0, sheet.UsedRange.FormatConditions.Count);
            Assert.Equal(yes, Pressed("ToggleFormulaVisibility"));
            Assert.Equal(!yes, Invalidated.Contains("ToggleFormulaVisibility"));
        }
    }
}
