// Stand-in for ControlzEx (theming): one theme of a library, a resource dictionary found at an
// address. The name is the file name of that address without its extension
// (".../Light.Accent1.xaml" is "Light.Accent1"), the name ChangeTheme asks for.
using System;
using System.IO;

namespace ControlzEx.Theming
{
    public class LibraryTheme
    {
        public LibraryTheme(Uri resourceAddress, LibraryThemeProvider libraryThemeProvider)
        {
            ResourceAddress = resourceAddress ?? throw new ArgumentNullException(nameof(resourceAddress));
            LibraryThemeProvider = libraryThemeProvider;
            string path = resourceAddress.IsAbsoluteUri ? resourceAddress.AbsolutePath : resourceAddress.OriginalString;
            Name = Path.GetFileNameWithoutExtension(path);
        }

        public string Name { get; }

        public Uri ResourceAddress { get; }

        public LibraryThemeProvider LibraryThemeProvider { get; }
    }
}
