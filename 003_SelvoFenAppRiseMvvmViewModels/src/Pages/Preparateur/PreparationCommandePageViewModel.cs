using SelvoFen.Strings.Enums;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Preparateur
{
    /// <summary>
    /// Order picking page of the warehouse picker, opened from the Préparateur menu; its view is the picking grid with its timer.
    /// </summary>
    public class PreparationCommandePageViewModel : ObservablePageViewModel
    {
        public PreparationCommandePageViewModel() : base(ResourceKeys.Preparation_Commande_Module_Title)
        {
            EndConstructor();
        }
    }
}
