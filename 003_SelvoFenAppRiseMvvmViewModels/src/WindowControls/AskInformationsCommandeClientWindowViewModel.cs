using SelvoFen.Entities_Lists;
using ReactiveUI.Fody.Helpers;
using System;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    /// <summary>
    /// Edits the departure and delivery dates and the comments of one customer order. The fields
    /// start from the order; the opener copies them back to the order once Result is true, and
    /// passes Commentaire_Retard on to the transport order when it is not empty.
    /// </summary>
    public class AskInformationsCommandeClientWindowViewModel : ObservableWindowViewModel
    {
        #region Properties

        public VerificationField<DateTime?> Date_Depart { get; set; }

        public VerificationField<DateTime?> Date_Livraison { get; set; }

        public VerificationField<string> Commentaire { get; set; }

        public VerificationField<string> Commentaire_BL { get; set; }

        public VerificationField<string> Commentaire_Important { get; set; }

        [Reactive]
        public string Commentaire_Retard { get; set; }

        #endregion Properties

        #region Constructors

        public AskInformationsCommandeClientWindowViewModel(Vue_Commande_Client_List commande) : base("Informations de livraison " + (commande?.Numero ?? string.Empty))
        {
            Date_Depart = InitializeVerificationField(commande?.Date_Depart);
            Date_Livraison = InitializeVerificationField(commande?.Date_Livraison);
            Commentaire = InitializeVerificationField(commande?.Commentaire);
            Commentaire_BL = InitializeVerificationField(commande?.Commentaire_BL);
            Commentaire_Important = InitializeVerificationField(commande?.Commentaire_Important);
            Commentaire_Retard = string.Empty;

            EndConstructor();
        }

        #endregion Constructors
    }
}
