using SelvoFen.Strings.Enums;
using SelvoFen.Strings.Resources;
using System.Globalization;

namespace SelvoFen.Strings.Helpers
{
    /// <summary>
    /// Texts of the application read from AppResources by key name, in the culture chosen with
    /// SetCulture (the current UI culture until then).
    /// </summary>
    public static class Translation
    {
        static Translation()
        {
            // A .resources file holds a name once whatever its case, so keys that differ only by
            // case (ClientS, Clients) share one entry.
            AppResources.ResourceManager.IgnoreCase = true;
        }

        public static void SetCulture(Language language)
        {
            switch (language)
            {
                case Language.EN:
                    AppResources.Culture = new CultureInfo("en-US", false);
                    break;

                default:
                    AppResources.Culture = new CultureInfo("fr-FR", false);
                    break;
            }
        }

        public static string GetTranslation(ResourceKeys key)
        {
            return GetTranslationByText(key.ToString());
        }

        /// <summary>
        /// Null when no text has that name.
        /// </summary>
        public static string GetTranslationByText(string key)
        {
            return AppResources.ResourceManager.GetString(key, AppResources.Culture);
        }
    }

    /// <summary>
    /// key.GetTranslation(): the same text as Translation.GetTranslation(key). Apart from Translation
    /// so that callers importing Translation with using static can still call GetTranslation(key).
    /// </summary>
    public static class TranslationExtensions
    {
        public static string GetTranslation(this ResourceKeys key)
        {
            return Translation.GetTranslation(key);
        }
    }
}
