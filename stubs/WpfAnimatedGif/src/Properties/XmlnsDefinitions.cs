// Stand-in for WpfAnimatedGif: its XAML namespace.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://wpfanimatedgif.codeplex.com", "WpfAnimatedGif")]
[assembly: XmlnsPrefix("http://wpfanimatedgif.codeplex.com", "gif")]
