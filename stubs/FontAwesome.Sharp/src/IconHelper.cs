// Stand-in for FontAwesome.Sharp: IconHelper.ToImageSource draws an icon's glyph in a brush at a
// size. The stand-in ships no font file: it uses the first installed Font Awesome 6 family
// (solid, regular, brands) that has the glyph, else the first of them (WPF then falls back to
// another font).
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace FontAwesome.Sharp
{
    public static class IconHelper
    {
        public const double DefaultSize = 48.0;

        private static readonly Typeface[] typefaces =
        {
            new Typeface(new FontFamily("Font Awesome 6 Free Solid"), FontStyles.Normal, FontWeights.Black, FontStretches.Normal),
            new Typeface(new FontFamily("Font Awesome 6 Free Regular"), FontStyles.Normal, FontWeights.Normal, FontStretches.Normal),
            new Typeface(new FontFamily("Font Awesome 6 Brands"), FontStyles.Normal, FontWeights.Normal, FontStretches.Normal),
        };

        public static ImageSource ToImageSource(this IconChar iconChar, Brush foregroundBrush = null, double size = DefaultSize)
        {
            int codePoint = (int)iconChar;
            Typeface typeface = typefaces.FirstOrDefault(t => HasGlyph(t, codePoint)) ?? typefaces[0];
            var text = new FormattedText(char.ConvertFromUtf32(codePoint), CultureInfo.InvariantCulture, FlowDirection.LeftToRight,
                typeface, size, foregroundBrush ?? Brushes.Black, 1.0);
            var drawing = new DrawingGroup();
            using (DrawingContext context = drawing.Open())
            {
                context.DrawText(text, new Point(0, 0));
            }
            var image = new DrawingImage(drawing);
            image.Freeze();
            return image;
        }

        private static bool HasGlyph(Typeface typeface, int codePoint)
        {
            return typeface.TryGetGlyphTypeface(out GlyphTypeface glyphTypeface)
                && glyphTypeface.CharacterToGlyphMap.ContainsKey(codePoint);
        }
    }
}
