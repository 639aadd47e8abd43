/*
 * Checks the add-in's whole ribbon description against the Ribbon class, and the effects of
 * startup, using the ribbon XML and the add-in that WordHost starts once for all tests. Every
 * control is exercised in turn through WordHost.Call, with dialogs dismissed by a ModalDriver.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using prinelio.belvodex.Word.UI;
using Xunit;

namespace prinelio.belvodex.Tests.Word
{
    public class StartTests
    {
        [Fact]
        public void EveryRibbonControlHasACallbackCase()
        {
            Installer.Register();
            WordHost.Open("Erster Absatz\nZweiter Absatz");
            var controls = WordHost.RibbonXml.Descendants().Where(e => e.Attribute("id") != null).ToList();
            // Every on... or get... attribute on a control must name a public Ribbon method, since
            // GetMethod finds only public ones.
            foreach (var callback in controls.SelectMany(e => e.Attributes()).Where(a => a.Name.LocalName.StartsWith("on") || a.Name.LocalName.StartsWith("get")))
                Assert.NotNull(typeof(Ribbon).GetMethod(callback.Value));

            foreach (var button in controls.Where(e => (string)e.Attribute("onAction") == "Button_Click"))
            {
                // Up to three Cancel presses dismiss the dialogs a button opens; no button may
                // fall through to the not-assigned message.
                using (var driver = new ModalDriver(Enumerable.Repeat(ModalDriver.Press(DialogResult.Cancel), 3).ToArray()))
                {
                    WordHost.Call((string)button.Attribute("id"));
                    Assert.DoesNotContain("Button nicht belegt", driver.Messages);
                }
                // Forms left open are closed before the next button; ToList takes a copy because
                // closing a form changes OpenForms.
                foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList()) form.Close();
            }
            foreach (var id in controls.Where(e => e.Name.LocalName == "toggleButton").Select(e => (string)e.Attribute("id")))
            {
                WordHost.Call(id, "onAction", true);
                Assert.True((bool)WordHost.Call(id, "getPressed"));
                WordHost.Call(id, "onAction", false);
                Assert.False((bool)WordHost.Call(id, "getPressed"));
            }
            foreach (var id in controls.Where(e => e.Name.LocalName == "editBox").Select(e => (string)e.Attribute("id")))
            {
                // 20 lies inside the percentage range of 10 to 500 and the row and column range of
                // 1 to 99, so each box echoes it.
                WordHost.Call(id, "onChange", "20");
                Assert.Equal("20", WordHost.Call(id, "getText"));
            }
            foreach (var id in controls.Where(e => e.Attribute("getEnabled") != null).Select(e => (string)e.Attribute("id")))
                Assert.True((bool)WordHost.Call(id, "getEnabled"), id);
            Assert.Equal(0, WordHost.Call("AbbreviationDropDown", "getItemCount"));
        }

        [Fact]
        public void StartActivatesAutoLoadMasterListAndJoinsZoomToOpenAndSave()
        {
            // Startup loads the list that the manager file, written by WordHost before the start,
            // marks as AutoLoad.
            Assert.Equal(WordHost.AutoLoadMasterList, WordHost.App.ActiveMasterList);

            var doc = WordHost.Open("{{Property belvodexViewZoomPercentage=150}}\n{{Property belvodexViewZoomPageRows=2}}\n"
                + "{{Property belvodexViewZoomPageColumns=3}}\nText");
            Zoom zoom = WordHost.App.ActiveWindow.View.Zoom;
            Assert.Equal(new[] { 150, 2, 3 }, new[] { zoom.Percentage, zoom.PageRows, zoom.PageColumns });

            // While automatic storing is on, saving writes the current zoom; once it is off, a
            // later save keeps the stored 80 although the zoom is now 90.
            WordHost.Call("ViewZoomAutoStoreInDocument", "onAction", true);
            zoom.Percentage = 80;
            doc.Save();
            WordHost.Call("ViewZoomAutoStoreInDocument", "onAction", false);
            zoom.Percentage = 90;
            doc.Save();
            Assert.Equal("80", doc.CustomDocumentProperties["belvodexViewZoomPercentage"].Value);
        }
    }
}
