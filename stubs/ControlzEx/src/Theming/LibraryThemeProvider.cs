// Stand-in for ControlzEx (theming): the base of the objects that tell which library a theme
// belongs to (MahApps.Metro derives its provider from it). Only what the program uses is here.
namespace ControlzEx.Theming
{
    public abstract class LibraryThemeProvider
    {
    }
}
