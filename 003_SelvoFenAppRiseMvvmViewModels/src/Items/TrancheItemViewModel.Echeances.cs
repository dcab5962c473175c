using System.Threading.Tasks;
using ReactiveUI.Fody.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// What a child contract line reads of its tiers when it takes its parent's tiers
    /// (Detail_Contrat_VenteItemViewModel.set_Cout_Transport_details).
    /// </summary>
    public partial class TrancheItemViewModel
    {
        /// <summary>
        /// Packaging (label) the tier is really sold in; empty when it is the line's own.
        /// </summary>
        [Reactive]
        public string Conditionnement_Reel { get; set; }

        /// <summary>
        /// Whether a silent refresh (one that tells the user nothing) may change the tier.
        /// </summary>
        [Reactive]
        public bool Is_Modifiable_Silent { get; set; }

        /// <summary>
        /// The contract line whose due-date quantities the tier feeds: its parent line.
        /// </summary>
        public Detail_Contrat_VenteItemViewModel parentWrapperForEcheances => detailParent;

        /// <summary>
        /// The tier's pallet count is taken again: its amounts are worked out for that count.
        /// </summary>
        public Task Nb_UT_Changed(bool showMessage)
        {
            return RecalculMontants(Nb_UT);
        }
    }
}
