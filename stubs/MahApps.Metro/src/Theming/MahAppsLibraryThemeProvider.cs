// Stand-in for MahApps.Metro: the provider that marks a ControlzEx library theme as a MahApps
// theme; the program hands DefaultInstance to each custom accent it registers.
using ControlzEx.Theming;

namespace MahApps.Metro.Theming
{
    public class MahAppsLibraryThemeProvider : LibraryThemeProvider
    {
        public static readonly MahAppsLibraryThemeProvider DefaultInstance = new MahAppsLibraryThemeProvider();
    }
}
