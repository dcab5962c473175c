/*
 * Holds the notification given to the constructor so that the window can show it.
 */
using SelvoFen.Entities_Lists;
using ReactiveUI.Fody.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    /// <summary>
    /// Shows one notification: its title, sender, date and content.
    /// </summary>
    public class NotificationReaderViewModel : ObservableViewModel
    {
        [Reactive]
        public Vue_Notification_List Notification { get; set; }

        public NotificationReaderViewModel(Vue_Notification_List notification) : base()
        {
            // Kept as given; a null notification leaves nothing to show.
            Notification = notification;

            EndConstructor();
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
