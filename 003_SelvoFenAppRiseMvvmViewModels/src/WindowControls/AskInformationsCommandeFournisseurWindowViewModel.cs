using SelvoFen.Entities_Lists;
using System;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    /// <summary>
    /// Edits the container times and the number of temporary workers of one supplier order. The
    /// fields start from the order; the opener copies them back once Result is true.
    /// </summary>
    public class AskInformationsCommandeFournisseurWindowViewModel : ObservableWindowViewModel
    {
        #region Properties

        public VerificationField<DateTime?> Heure_RDV_Conteneur { get; set; }

        public VerificationField<DateTime?> Heure_Arrivee_Conteneur { get; set; }

        public VerificationField<DateTime?> Heure_Depart_Conteneur { get; set; }

        public VerificationField<int?> Nbre_Interimaires { get; set; }

        #endregion Properties

        #region Constructors

        public AskInformationsCommandeFournisseurWindowViewModel(Vue_Commande_Fournisseur_List commande) : base("Informations de réception " + (commande?.Numero ?? string.Empty))
        {
            Heure_RDV_Conteneur = InitializeVerificationField(commande?.Heure_RDV_Conteneur);
            Heure_Arrivee_Conteneur = InitializeVerificationField(commande?.Heure_Arrivee_Conteneur);
            Heure_Depart_Conteneur = InitializeVerificationField(commande?.Heure_Depart_Conteneur);
            Nbre_Interimaires = InitializeVerificationField(commande?.Nbre_Interimaires);

            EndConstructor();
        }

        #endregion Constructors
    }
}
