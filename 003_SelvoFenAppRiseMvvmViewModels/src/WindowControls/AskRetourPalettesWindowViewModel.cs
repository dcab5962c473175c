using SelvoFen.Entities_Lists;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    /// <summary>
    /// Edits the pallets, big bags and pallet boxes given back to the carrier for one supplier
    /// order. The fields start from the order; the opener copies them back once Result is true.
    /// </summary>
    public class AskRetourPalettesWindowViewModel : ObservableWindowViewModel
    {
        #region Properties

        public VerificationField<int?> Nb_Palette_Rendu_Transporteur { get; set; }

        public VerificationField<int?> Nb_BigBag_Rendu_Transporteur { get; set; }

        public VerificationField<int?> Nb_PalBox_Rendu_Transporteur { get; set; }

        #endregion Properties

        #region Constructors

        public AskRetourPalettesWindowViewModel(Vue_Commande_Fournisseur_List commande) : base("Retour palettes " + (commande?.Numero ?? string.Empty))
        {
            Nb_Palette_Rendu_Transporteur = InitializeVerificationField(commande?.Nb_Palette_Rendu_Transporteur);
            Nb_BigBag_Rendu_Transporteur = InitializeVerificationField(commande?.Nb_BigBag_Rendu_Transporteur);
            Nb_PalBox_Rendu_Transporteur = InitializeVerificationField(commande?.Nb_PalBox_Rendu_Transporteur);

            EndConstructor();
        }

        #endregion Constructors
    }
}
