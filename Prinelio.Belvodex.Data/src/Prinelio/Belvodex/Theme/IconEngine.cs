using System;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;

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
            // Share is loaded by name at run time because Share references this library and can't
            // be referenced back. A missing resource, or one that isn't a Bitmap, yields null.
            var resources = new ResourceManager("prinelio.belvodex.Share.Properties.Resources", Assembly.Load("prinelio.belvodex.Share"));
            using (var bitmap = resources.GetObject(name) as Bitmap)
            {
                if (bitmap == null) return null;
                var handle = bitmap.GetHicon();
                var icon = (Icon)Icon.FromHandle(handle).Clone(); // the clone owns its handle, the bitmap's is destroyed
                // GetHicon creates an unmanaged handle that Icon.FromHandle does not take over.
                // Without this call, each lookup leaks one icon handle.
                DestroyIcon(handle);
                return icon;
            }
        }

        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr handle);

        #endregion
    }
}
