using SelvoFen.Strings.Enums;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Preparateur
{
    /// <summary>
    /// Goods reception page of the warehouse picker, opened from the Préparateur menu; its view is the reception grid.
    /// </summary>
    public class ReceptionPageViewModel : ObservablePageViewModel
    {
        public ReceptionPageViewModel() : base(ResourceKeys.Reception_Module_Title)
        {
            EndConstructor();
        }
    }
}
