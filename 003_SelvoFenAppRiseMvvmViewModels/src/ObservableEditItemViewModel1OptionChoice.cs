namespace SelvoFen.App.Rise.Mvvm.ViewModels
{
    /// <summary>
    /// An edit form that offers one option to choose. The list pages treat a return from it as
    /// a return from any edit form (their column order is reloaded).
    /// </summary>
    public class ObservableEditItemViewModel1OptionChoice : ObservableEditItemViewModel
    {
    }
}
