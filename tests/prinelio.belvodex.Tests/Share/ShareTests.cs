/*
 * Checks shared helpers: packing a Word or Excel theme colour and its tint or shade into one
 * colour value, settings read and written in the current user's registry with a default fallback,
 * and lookup of embedded images by name.
 */
using System;
using System.Drawing;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Word;
using prinelio.belvodex.Share.Classes;
using prinelio.belvodex.Share.Data;
using Xunit;

namespace prinelio.belvodex.Tests.Share
{
    public class ShareTests
    {
        /// <summary>
        /// Expected values are given as long because the literals exceed int.MaxValue; the
        /// unchecked cast keeps their bits as the negative int the converter yields.
        /// </summary>
        [Theory]
        [InlineData(WdThemeColorIndex.wdThemeColorAccent1, 0.8, 0xD400FF33)]
        [InlineData(WdThemeColorIndex.wdThemeColorText2, -0.25, 0xDF00BFFF)]
        public void WordThemeColorCarriesThemeIndexAndShade(WdThemeColorIndex index, double shade, long expected)
        {
            Assert.Equal(unchecked((int)expected), (int)Konvert.GetWordThemeColor(index, shade));
        }

        [Theory]
        [InlineData(XlThemeColor.xlThemeColorAccent1, 0.8, 0xD500FF33)]
        [InlineData(XlThemeColor.xlThemeColorFollowedHyperlink, -0.5, 0xDC0080FF)]
        public void ExcelThemeColorCarriesThemeIndexAndShade(XlThemeColor color, double shade, long expected)
        {
            Assert.Equal(unchecked((int)expected), (int)Konvert.GetExcelThemeColor(color, shade));
        }

        [Fact]
        public void RegistryKeepsSettingsAndFallsBackToDefaultMasterfile()
        {
            // Deleting the stored value forces the default path; root?. covers a missing key and
            // false suppresses the error for a missing value.
            using (var root = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\prinelio", true))
                root?.DeleteValue("AbbreviationMasterfile", false);
            Assert.EndsWith(@"\imaginado\AbbreviationMasterFile.xml", Registry.GetAbbreviationMasterfile());

            Registry.SetAbbreviationMasterfile("/tmp/Liste.xml");
            Assert.Equal("/tmp/Liste.xml", Registry.GetAbbreviationMasterfile());

            // Flipping and restoring proves the round trip from either starting value and leaves
            // the user's setting as found.
            var before = Registry.GetViewZoomAutoSave();
            Registry.SetViewZoomAutoSave(!before);
            Assert.Equal(!before, Registry.GetViewZoomAutoSave());
            Registry.SetViewZoomAutoSave(before);
        }

        [Fact]
        public void IconCrawlerReturnsBitmapsAndIcons()
        {
            // The bitmap and icon lookups must return those exact types for their names.
            Assert.IsType<Bitmap>(IconCrawler.GetBitmapByName("WordDocument"));
            Assert.IsType<Icon>(IconCrawler.GetIconByName("prinelioIco32"));
        }
    }
}
