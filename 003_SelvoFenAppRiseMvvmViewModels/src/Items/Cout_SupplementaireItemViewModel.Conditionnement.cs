using ReactiveUI.Fody.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class Cout_SupplementaireItemViewModel
    {
        /// <summary>
        /// Whether the extra cost is a packaging cost: the contract line adds those to its
        /// HabillageDepart (Detail_Contrat_VenteItemViewModel.Recalcul_Totaux_Resume).
        /// </summary>
        [Reactive]
        public bool? Conditionnement { get; set; }
    }
}
