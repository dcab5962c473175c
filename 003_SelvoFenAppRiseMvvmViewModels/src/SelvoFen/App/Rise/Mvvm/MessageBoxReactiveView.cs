using SelvoFen.App.Services;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm
{
    /// <summary>
    /// Buttons a confirmation box offers.
    /// </summary>
    public enum MessageBoxType
    {
        YES_NO,
    }

    /// <summary>
    /// Confirmation boxes awaited by the view models, shown through the message box service.
    /// </summary>
    public static class MessageBoxReactiveView
    {
        /// <summary>
        /// True when the user answers yes (or when no host box is set, as
        /// ShowMessageBoxAndWaitReponse), false for no. The host's box has one look, so the type
        /// only tells the caller's intent.
        /// </summary>
        public static Task<bool> DisplayConfirmation(string message, MessageBoxType type)
        {
            return Task.FromResult(MessageBoxService.Current.ShowMessageBoxAndWaitReponse(message, false, TypeMessageBox.Question));
        }
    }
}
