// Stand-in for FontAwesome.WPF: its XAML namespace.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schema.fontawesome.io/icons/", "FontAwesome.WPF")]
[assembly: XmlnsPrefix("http://schema.fontawesome.io/icons/", "fa")]
