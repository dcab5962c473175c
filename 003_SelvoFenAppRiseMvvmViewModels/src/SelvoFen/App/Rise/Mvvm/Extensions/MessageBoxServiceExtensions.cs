using System.Windows;

namespace SelvoFen.App.Services
{
    /// <summary>
    /// Yes/No warning through MessageBoxService's question box (WPF result, so it lives in the WPF
    /// part).
    /// </summary>
    public static class MessageBoxServiceExtensions
    {
        /// <summary>
        /// Yes when the user accepts (or when no host box is set, as ShowMessageBoxAndWaitReponse),
        /// otherwise No.
        /// </summary>
        public static MessageBoxResult ShowMessageBoxWarning_Dialog_YesNo(this MessageBoxService service, string content)
        {
            return service.ShowMessageBoxAndWaitReponse(content, false) ? MessageBoxResult.Yes : MessageBoxResult.No;
        }
    }
}
