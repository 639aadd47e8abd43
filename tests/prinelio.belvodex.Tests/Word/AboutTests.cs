/*
 * Checks the About dialog and the embed-fonts toggle. The dialog must show author, installed
 * version, a license text naming the author and the loaded assemblies, and its close button must
 * hide it. The toggle must act on whichever document is active, so each document keeps its own
 * EmbedTrueTypeFonts value.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using prinelio.belvodex.Share.Dialogs;
using Xunit;
using static prinelio.belvodex.Tests.ModalDriver;

namespace prinelio.belvodex.Tests.Word
{
    public class AboutTests
    {
        [Fact]
        public void AboutShowsAuthorInstalledVersionAndAssembliesAndCloses()
        {
            // The expected version text is Installer.Version, so registration happens before the
            // dialog opens.
            Installer.Register();
            WordHost.Open("Text");
            var seen = new List<string>();
            bool closed = false;
            using (new ModalDriver(Work<About>(about =>
            {
                seen.Add(Control<Label>(about, "AuthorValue").Text);
                seen.Add(Control<Label>(about, "VersionValue").Text);
                seen.Add(Control<TextBox>(about, "License").Text);
                foreach (ListViewItem item in Control<ListView>(about, "UsedAssemblies").Items) seen.Add(item.Text);
                Control<Button>(about, "CloseDialog").PerformClick();
                // Visibility is read right after the click, so the close button must hide the form
                // before PerformClick returns.
                closed = !about.Visible;
            })))
            {
                WordHost.Call("AboutButton");
            }
            Assert.Equal(new[] { "Jordan Sample", Installer.Version }, seen.GetRange(0, 2));
            Assert.Contains("Jordan Sample", seen[2]);
            Assert.Contains("prinelio.belvodex.Word.dll", seen);
            Assert.True(closed);
        }

        [Fact]
        public void EmbedFontsIsAPropertyOfTheActiveDocument()
        {
            var first = WordHost.Open("Text");
            WordHost.Call("ToggleEmbedFonts", "onAction", true);
            Assert.True(first.EmbedTrueTypeFonts);
            var second = WordHost.Open("Text");
            // A fresh document reports the toggle as not pressed, although the first document has
            // it on.
            Assert.False((bool)WordHost.Call("ToggleEmbedFonts", "getPressed"));
            WordHost.Call("ToggleEmbedFonts", "onAction", true);
            WordHost.Call("ToggleEmbedFonts", "onAction", false);
            Assert.Equal(new[] { true, false }, new[] { first.EmbedTrueTypeFonts, second.EmbedTrueTypeFonts });
        }
    }
}
