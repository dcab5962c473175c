// Stand-in for FontAwesome.WPF: FontAwesome, a text block that shows one icon as its glyph.
using System.Windows;
using System.Windows.Controls;

namespace FontAwesome.WPF
{
    public class FontAwesome : TextBlock
    {
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register(
            nameof(Icon), typeof(FontAwesomeIcon), typeof(FontAwesome), new PropertyMetadata(default(FontAwesomeIcon), OnIconChanged));

        public FontAwesome()
        {
            // The family is whatever font named FontAwesome is installed here, whereas
            // FontAwesome.WPF embeds its own font file.
            FontFamily = Fonts.FontAwesomeFontFamily;
            TextAlignment = TextAlignment.Center;
        }

        public FontAwesomeIcon Icon
        {
            get { return (FontAwesomeIcon)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }

        private static void OnIconChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((FontAwesome)d).Text = Fonts.ToText((FontAwesomeIcon)e.NewValue);
        }
    }
}
