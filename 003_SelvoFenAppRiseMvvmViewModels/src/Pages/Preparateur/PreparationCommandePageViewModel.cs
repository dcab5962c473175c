using SelvoFen.Entities;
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

        /// <summary>
        /// The customer order being picked (its view blinks the timer while it is an export).
        /// </summary>
        public Commande_Client Commande_Client { get; set; }
    }
}
