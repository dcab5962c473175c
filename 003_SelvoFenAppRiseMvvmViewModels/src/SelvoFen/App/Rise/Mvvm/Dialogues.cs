using SelvoFen.App.Services;
using System;

namespace SelvoFen.App.Rise.Mvvm
{
    /// <summary>
    /// Questions put to the user through the message box service.
    /// </summary>
    public static class Dialogues
    {
        /// <summary>
        /// Asks the question with its two answers; true when the user takes yesText, false for
        /// noText.
        /// </summary>
        public static bool? YesNo(string message, string title, string noText, string yesText)
        {
            return MessageBoxService.Current.ShowMessageBoxAndWaitReponse($"{title}{Environment.NewLine}{message}{Environment.NewLine}{Environment.NewLine}Oui : {yesText}{Environment.NewLine}Non : {noText}");
        }
    }
}
