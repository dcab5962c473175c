using SelvoFen.App.Services;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using ReactiveUI.Fody.Helpers;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    /// <summary>
    /// Lists the lines of an invoiced supplier order with the expected and the invoiced quantity
    /// and price, so the user can correct the invoiced values before a complaint is raised. The
    /// opener raises one complaint line per quantity or price gap once Result is true, asks the
    /// supplier for a credit note when DemandeAvoir is true and writes the mail in French (null),
    /// Spanish (true) or English (false) following language.
    /// </summary>
    public class AskReclamation_FournisseurWindowViewModel : ObservableWindowViewModel
    {
        private readonly Vue_Commande_Fournisseur_List commande_Fournisseur;

        #region Properties

        [Reactive]
        public List<Detail_Reclamation_Fournisseur> ListDetails { get; set; }

        [Reactive]
        public bool? DemandeAvoir { get; set; }

        [Reactive]
        public bool? language { get; set; }

        #endregion Properties

        #region Constructors

        public AskReclamation_FournisseurWindowViewModel(Vue_Commande_Fournisseur_List commande) : base("Réclamation fournisseur " + (commande?.Numero ?? string.Empty))
        {
            commande_Fournisseur = commande;
            ListDetails = new List<Detail_Reclamation_Fournisseur>();
            DemandeAvoir = true;
            language = null;

            EndConstructor();
        }

        #endregion Constructors

        #region Override Methods

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            AddLoadListTask(async () =>
            {
                var list = new List<Detail_Reclamation_Fournisseur>();
                if (commande_Fournisseur != null)
                {
                    var details = await DataAccessService.Current.Commande_FournisseurDataStore.GetDetails_Commande_FournisseurAsync(commande_Fournisseur.Identifiant);
                    foreach (var detail in details ?? new List<Vue_Detail_Commande_Fournisseur_List>())
                    {
                        // The invoiced values start from the invoice lines of the order line: the
                        // summed quantity and the price of the last invoice line.
                        var facture = (await DataAccessService.Current.Detail_Commande_FournisseurDataStore.GetDetail_Facture_FournisseurAsync(detail.Identifiant))?.ToList();

                        var row = Cloner.SetParent<Detail_Reclamation_Fournisseur, Vue_Detail_Commande_Fournisseur_List>(new Detail_Reclamation_Fournisseur(), detail);
                        row.Quantite_Attendu = detail.Quantite;
                        row.Prix_Attendu = detail.Prix_Unitaire;
                        row.Quantite_Facture = facture?.Any() == true ? facture.Sum(x => x.Quantite ?? 0) : detail.Quantite;
                        row.Prix_Facture = facture?.LastOrDefault()?.Prix_Unitaire ?? detail.Prix_Unitaire;
                        list.Add(row);
                    }
                }
                ListDetails = list;
            });
        }

        #endregion Override Methods

        /// <summary>
        /// One order line with the values expected from the order and the values invoiced.
        /// </summary>
        public class Detail_Reclamation_Fournisseur : Vue_Detail_Commande_Fournisseur_List
        {
            public double? Quantite_Attendu { get; set; }
            public double? Quantite_Facture { get; set; }
            public double? Prix_Attendu { get; set; }
            public double? Prix_Facture { get; set; }
        }
    }
}
