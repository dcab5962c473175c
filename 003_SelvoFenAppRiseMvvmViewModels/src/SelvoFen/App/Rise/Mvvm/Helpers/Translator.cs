<<<<<<< HEAD
using System.Linq;
using System.Threading.Tasks;
using GoogleApi;
using GoogleApi.Entities.Common.Enums;
using GoogleApi.Entities.Translate.Translate.Request;
=======
using System.Threading.Tasks;
>>>>>>> items

namespace SelvoFen.App.Rise.Mvvm.Helpers
{
    /// <summary>
<<<<<<< HEAD
    /// Translates the French texts of a form through Google Translate (the Google web services
    /// client the application already uses for distances).
    /// </summary>
    public static class Translator
    {
        private const string KEY = "YOUR_GOOGLE_API_KEY";

        /// <summary>
        /// The French text in lang ("en" English, "es" Spanish). A blank text is returned as it
        /// is; when the service answers no translation, the result is null.
        /// </summary>
        public static async Task<string> TranslateAsync(string text, string lang)
        {
            if (string.IsNullOrWhiteSpace(text))
                return text;

            var request = new TranslateRequest()
            {
                Key = KEY,
                Source = Language.French,
                Target = lang == "es" ? Language.Spanish : lang == "en" ? Language.English : (Language?)null,
                Qs = new[] { text },
            };

            var response = await GoogleTranslate.Translate.QueryAsync(request);
            if (response.Status != Status.Ok)
                return null;

            return response.Data?.Translations?.FirstOrDefault()?.TranslatedText;
=======
    /// Translation of a form's French texts into another language ("en", "es").
    /// The product hands the text to an outside translation service that cannot be reached here:
    /// this plain stand-in makes no network call and returns the text unchanged.
    /// </summary>
    public static class Translator
    {
        /// <summary>
        /// The text as given (a null text stays null); lang names the target language.
        /// </summary>
        public static Task<string> TranslateAsync(string text, string lang)
        {
            return Task.FromResult(text);
>>>>>>> items
        }
    }
}
