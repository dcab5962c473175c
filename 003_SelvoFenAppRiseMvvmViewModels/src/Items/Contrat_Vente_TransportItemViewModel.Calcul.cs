using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using ReactiveUI.Fody.Helpers;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Transport terms read by the cost-price rows of Contrat_VenteEditItemViewModel.AddArticleCommand
    /// (piece Commands): label, truck coefficient, cost and margin. Not columns of Contrat_Vente_Transport.
    /// </summary>
    public partial class Contrat_Vente_TransportItemViewModel : ObservableItemViewModel<Vue_Contrat_Vente_Transport_List, Contrat_Vente_Transport>
    {
        /// <summary>
        /// "Retour" marks the return transport.
        /// </summary>
        [Reactive] public VerificationField<string> Libelle { get; set; } = new VerificationField<string>();

        /// <summary>
        /// Label shown on the contract's cost-price row; Libelle when empty.
        /// </summary>
        [Reactive] public VerificationField<string> LibelleContrat { get; set; } = new VerificationField<string>();

        /// <summary>
        /// Cost of the whole truck, shared over Coef times the line's pallets (or weight).
        /// </summary>
        [Reactive] public decimal? Cout { get; set; }

        [Reactive] public VerificationField<int> Coef { get; set; } = new VerificationField<int>();

        /// <summary>
        /// The cost is shared per pallet (Palox) instead of per weight.
        /// </summary>
        [Reactive] public VerificationField<bool> By_Palox { get; set; } = new VerificationField<bool>();

        /// <summary>
        /// The margin is a percentage (MarginPourcent) instead of an amount (MargeEuros).
        /// </summary>
        [Reactive] public VerificationField<bool> UsingMarkupPourcent { get; set; } = new VerificationField<bool>();

        [Reactive] public decimal MarginPourcent { get; set; }

        [Reactive] public bool? AjouterMargeAuPrix { get; set; }

        [Reactive] public VerificationField<bool> PrixParPalox { get; set; } = new VerificationField<bool>();

        [Reactive] public decimal MargeEuros { get; set; }
    }
}
