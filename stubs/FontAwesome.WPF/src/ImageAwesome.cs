// Stand-in for FontAwesome.WPF: ImageAwesome, an image of an icon; the program uses its
// CreateImageSource, which draws the icon's glyph in a brush at a size.
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace FontAwesome.WPF
{
    public class ImageAwesome : Image
    {
        public static ImageSource CreateImageSource(FontAwesomeIcon icon, Brush foregroundBrush, double emSize = 100)
        {
            var text = new FormattedText(Fonts.ToText(icon), CultureInfo.InvariantCulture, FlowDirection.LeftToRight,
                Fonts.FontAwesomeTypeface, emSize, foregroundBrush, 1.0);
            var drawing = new DrawingGroup();
            using (DrawingContext context = drawing.Open())
            {
                context.DrawText(text, new Point(0, 0));
            }
            var image = new DrawingImage(drawing);
            image.Freeze();
            return image;
        }
    }
}
