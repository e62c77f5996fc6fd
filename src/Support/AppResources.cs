// Zástupce: původní obrázek pozadí chybí, proto prázdný obrázek.
using System.Drawing;

namespace Support
{
    public static class AppResources
    {
        public static Bitmap GetAltBitmap()
        {
            return new Bitmap(1, 1);
        }
    }
}
