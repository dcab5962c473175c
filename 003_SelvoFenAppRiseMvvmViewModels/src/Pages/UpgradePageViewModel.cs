namespace SelvoFen.App.Rise.Mvvm.ViewModels
{
    /// <summary>
    /// Page of the version maintenance, opened from the maintenance catalogue (Modules.List).
    /// </summary>
    public class UpgradePageViewModel : ObservablePageViewModel
    {
        public UpgradePageViewModel() : base("Maintenance de la version")
        {
            EndConstructor();
        }
    }
}
