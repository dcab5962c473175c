// Stand-in for FontAwesome.WPF: the typeface the icons are drawn with. The stand-in ships no
// font file; it asks for the "FontAwesome" family installed on the machine (WPF falls back to
// another font when it is missing).
using System.Windows;
using System.Windows.Media;

namespace FontAwesome.WPF
{
    internal static class Fonts
    {
        internal static readonly FontFamily FontAwesomeFontFamily = new FontFamily("FontAwesome");

        internal static readonly Typeface FontAwesomeTypeface = new Typeface(FontAwesomeFontFamily, FontStyles.Normal, FontWeights.Normal, FontStretches.Normal);

        internal static string ToText(FontAwesomeIcon icon)
        {
            return char.ConvertFromUtf32((int)icon);
        }
    }
}
