using System.Linq;
using System.Threading.Tasks;
using GoogleApi;
using GoogleApi.Entities.Common.Enums;
using GoogleApi.Entities.Translate.Translate.Request;

namespace SelvoFen.App.Rise.Mvvm.Helpers
{
    /// <summary>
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
        }
    }
}
