using SelvoFen.Strings.Enums;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Preparateur
{
    /// <summary>
    /// Customer returns page of the warehouse picker, opened from the Préparateur menu; its view is the returns grid.
    /// </summary>
    public class RetourClientPageViewModel : ObservablePageViewModel
    {
        public RetourClientPageViewModel() : base(ResourceKeys.Retour_Client_Module_Title)
        {
            EndConstructor();
        }
    }
}
