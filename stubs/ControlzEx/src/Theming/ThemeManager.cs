// Stand-in for ControlzEx (theming): keeps the registered library themes and swaps the
// resource dictionary of the applied theme in an application's merged dictionaries.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace ControlzEx.Theming
{
    public class ThemeManager
    {
        private static readonly Lazy<ThemeManager> current = new Lazy<ThemeManager>(() => new ThemeManager());

        private readonly List<LibraryTheme> libraryThemes = new List<LibraryTheme>();

        public static ThemeManager Current => current.Value;

        /// <summary>
        /// Registers a theme; a theme of the same name registered before is replaced.
        /// </summary>
        public LibraryTheme AddLibraryTheme(LibraryTheme libraryTheme)
        {
            if (libraryTheme == null)
                throw new ArgumentNullException(nameof(libraryTheme));
            libraryThemes.RemoveAll(x => string.Equals(x.Name, libraryTheme.Name, StringComparison.OrdinalIgnoreCase));
            libraryThemes.Add(libraryTheme);
            return libraryTheme;
        }

        /// <summary>
        /// Applies the registered theme of that name to the application: the dictionary of any
        /// registered theme already merged is removed and the new one is merged. The stand-in
        /// holds no high-contrast themes, so asking for one finds nothing. Returns the applied
        /// theme, or null when no theme of that name is registered.
        /// </summary>
        public LibraryTheme ChangeTheme(Application app, string themeName, bool highContrast = false)
        {
            if (app == null)
                throw new ArgumentNullException(nameof(app));
            if (highContrast)
                return null;
            LibraryTheme theme = libraryThemes.FirstOrDefault(x => string.Equals(x.Name, themeName, StringComparison.OrdinalIgnoreCase));
            if (theme == null)
                return null;

            var merged = app.Resources.MergedDictionaries;
            var applied = merged.Where(d => d.Source != null && libraryThemes.Any(t => t.ResourceAddress == d.Source)).ToList();
            foreach (var dictionary in applied)
                merged.Remove(dictionary);
            merged.Add(new ResourceDictionary { Source = theme.ResourceAddress });
            return theme;
        }
    }
}
