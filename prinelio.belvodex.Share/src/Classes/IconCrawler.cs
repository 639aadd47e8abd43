/*
 * Fetches named project resources as a bitmap or icon.
 */
using prinelio.belvodex.Share.Properties;
using System.Drawing;

namespace prinelio.belvodex.Share.Classes
{
    public static class IconCrawler
    {
        public static Bitmap GetBitmapByName(string name)
        {
            // Unknown names give null; a resource of another type throws InvalidCastException.
            return (Bitmap)Resources.ResourceManager.GetObject(name);
        }

        public static Icon GetIconByName(string name)
        {
            return (Icon)Resources.ResourceManager.GetObject(name);
        }
    }
}
