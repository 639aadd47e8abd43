/*
 * Theme font script slots: Latin 1, ComplexScript 2, EastAsian 3.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoFontLanguageIndex")]
    public enum MsoFontLanguageIndex
    {
        msoThemeLatin = 1,
        msoThemeComplexScript,
        msoThemeEastAsian
    }
}
