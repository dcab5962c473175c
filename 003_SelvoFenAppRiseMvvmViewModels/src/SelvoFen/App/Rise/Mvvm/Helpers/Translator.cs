using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.Helpers
{
    /// <summary>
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
        }
    }
}
