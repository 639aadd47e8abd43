/*
 * Builds Word and Excel theme colour codes from a theme colour enum and a shade factor by
 * assembling an eight-digit hex string and parsing it into an integer. Both methods run identical
 * steps and differ only in their enum types; neither keeps state.
 */
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Word;
using System;
using System.Globalization;

namespace prinelio.belvodex.Share.Data
{
    public class Konvert
    {
        public static WdColor GetWordThemeColor(WdThemeColorIndex wdThemeColorIndex, double Shade) // wdThemeColorIndex: wdThemeColorAccent1, wdThemeColorAccent2, .., wdThemeColorBackground1, .., Shade: 0.8
        {
            string CMask = "d";
            string ZMask = "00";
            string FMask = "ff";
            // Formats the enum value as eight hex digits and keeps only the last one, e.g. 4
            // becomes "00000004" and then "4".
            string Colour = wdThemeColorIndex.ToString("x").Substring(7, 1);
            string ShadeString;

            if (Shade >= 0)
            {
                // Positive shade: (1 - 0.8) * 255 rounds to 51, hex "33"; the leading "0" pads
                // one-digit results before the last two digits are taken, giving "ff33".
                int ShadeValue = System.Convert.ToInt32(((1 - Shade) * 255));
                string ShadeHex = ShadeValue.ToString("X");
                string ShadeHexF = "0" + ShadeHex;
                ShadeString = FMask + ShadeHexF.Substring(ShadeHexF.Length - 2, 2);
            }
            else
            {
                // Negative shade puts the byte first: -0.25 gives 0.75 * 255 = 191.25, rounded to
                // 191, "BF", so the suffix is "BFff".
                string ShadeHex = "0" + System.Convert.ToInt32(((1 + Shade) * 255)).ToString("X");
                ShadeString = ShadeHex.Substring(ShadeHex.Length - 2, 2) + FMask;
            }

            // With enum value 4 and shade 0.8 this parses "d400ff33"; the leading d sets the top
            // bit, so the int is negative.
            int WordColor = Int32.Parse(CMask + Colour + ZMask + ShadeString, NumberStyles.HexNumber);

            return (WdColor)WordColor;
        }

        public static XlColorIndex GetExcelThemeColor(XlThemeColor xlThemeColor, double Shade) // xlThemeColor: xlThemeColorAccent1, xlThemeColorAccent2, .., xlThemeColorBackground1, .., Shade: 0.8
        {
            string CMask = "d";
            string ZMask = "00";
            string FMask = "ff";
            string Colour = xlThemeColor.ToString("x").Substring(7, 1);
            string ShadeString;

            if (Shade >= 0)
            {
                int ShadeValue = System.Convert.ToInt32(((1 - Shade) * 255));
                string ShadeHex = ShadeValue.ToString("X");
                string ShadeHexF = "0" + ShadeHex;
                ShadeString = FMask + ShadeHexF.Substring(ShadeHexF.Length - 2, 2);
            }
            else
            {
                string ShadeHex = "0" + System.Convert.ToInt32(((1 + Shade) * 255)).ToString("X");
                ShadeString = ShadeHex.Substring(ShadeHex.Length - 2, 2) + FMask;
            }

            int ExcelColor = Int32.Parse(CMask + Colour + ZMask + ShadeString, NumberStyles.HexNumber);

            return (XlColorIndex)ExcelColor;
        }
    }
}
