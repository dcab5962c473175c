using ReactiveUI;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Controls.Notifications
{
    /// <summary>
    /// The shell's notification zone; the shell creates it anew with each reset.
    /// </summary>
    public class NotificationsViewModel : ReactiveObject
    {
    }
}
