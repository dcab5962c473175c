// Stand-in for FontAwesome.WPF: ImageAwesome, an image of an icon; the program uses its
// CreateImageSource, which draws the icon's glyph in a brush at a size, and its Icon (the image
// then shows that glyph in black).
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace FontAwesome.WPF
{
    public class ImageAwesome : Image
    {
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register(
            nameof(Icon), typeof(FontAwesomeIcon), typeof(ImageAwesome), new PropertyMetadata(default(FontAwesomeIcon), OnIconChanged));

        public FontAwesomeIcon Icon
        {
            get { return (FontAwesomeIcon)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }

        private static void OnIconChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ImageAwesome)d).Source = CreateImageSource((FontAwesomeIcon)e.NewValue, Brushes.Black);
        }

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
