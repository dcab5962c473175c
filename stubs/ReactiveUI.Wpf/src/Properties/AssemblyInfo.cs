// Stand-in for ReactiveUI.WPF: assembly attributes. ReactiveUI's InitializeReactiveUI looks up
// "ReactiveUI.Wpf.Registrations" in an assembly "ReactiveUI.Wpf" of the core's own version
// (20.1.0.0), so this stand-in carries that version; the XAML namespace is ReactiveUI's own.
using System.Reflection;
using System.Windows.Markup;

[assembly: AssemblyVersion("20.1.0.0")]
[assembly: XmlnsDefinition("http://reactiveui.net", "ReactiveUI")]
[assembly: XmlnsPrefix("http://reactiveui.net", "rxui")]
