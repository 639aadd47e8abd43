using System.Drawing;
using System.Reflection;
using System.Resources;

namespace Prinelio.Belvodex.Theme
{
    /// <summary>
    /// Liefert Symbole aus den Bildressourcen der Share-Bibliothek (ohne Verweis auf sie, die Share verweist auf diese Bibliothek)
    /// </summary>
    public static class IconEngine
    {
        #region Methods

        public static Icon GetIconByName(string name)
        {
            var resources = new ResourceManager("prinelio.belvodex.Share.Properties.Resources", Assembly.Load("prinelio.belvodex.Share"));
            var bitmap = resources.GetObject(name) as Bitmap;
            return bitmap == null ? null : Icon.FromHandle(bitmap.GetHicon());
        }

        #endregion
    }
}
