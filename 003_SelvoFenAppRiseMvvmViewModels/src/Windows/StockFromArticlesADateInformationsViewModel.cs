/*
 * Gathers the client order lines and supplier order lines that concern one article in one depot at
 * a cut-off date, for a stock information window. The constructor gives both bound lists empty
 * values and stores the stock row and date. Initialize fetches both sets of lines and wraps each
 * row in a supplement type. The supplier supplement, declared here, adds quantities converted to
 * packages and pallets. It also adds display values, and each of these runs a blocking data store
 * lookup every time it is read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

using ReactiveUI.Fody.Helpers;

using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Rise.Mvvm.Extensions;

using SelvoFen.Helpers;

using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    public class StockFromArticlesADateInformationsViewModel : ObservableViewModel, IDisposable
    {
        private DateTime dateArrete;
        private Vue_Stock_Article_List_A_Date stockarticle;

        #region Properties
        [Reactive]
        public BindingList<Vue_Detail_Commande_Client_List_Supplement> List_Commande_Client { get; set; }

        [Reactive]
        public BindingList<Vue_Detail_Commande_Fournisseur_List_Supplement> List_Commande_Fournisseur { get; set; }
        #endregion Properties

        #region Constructor
        /// <summary>
        /// Item1 is the stock row, which gives the article and depot. Item2 is the cut-off date.
        /// </summary>
        public StockFromArticlesADateInformationsViewModel(Tuple<Vue_Stock_Article_List_A_Date, DateTime> informations)
            : base()
        {
            this.List_Commande_Client = new BindingList<Vue_Detail_Commande_Client_List_Supplement>();
            this.List_Commande_Fournisseur = new BindingList<Vue_Detail_Commande_Fournisseur_List_Supplement>();

            stockarticle = informations.Item1;
            dateArrete = informations.Item2;
            EndConstructor();
        }
        #endregion

        #region Methods
        protected async override Task Initialize()
        {
            // When the stock row is null, the article and depot identifiers fall back to 0.
            var commandesclients = await DataAccessService.Current.Vue_Stock_Articles_ListDataStore.Get_A_Date_And_Article_And_DepotDetail_Commande_ClientAsync(dateArrete, stockarticle?.Identifiant_Article ?? 0, stockarticle?.Identifiant_Depot ?? 0);
            // Each client line is first built through the supplement constructor that takes the
            // row, which runs that constructor's blocking lookups once per line. It is then
            // passed, together with the source row, to Cloner.SetParent.
            this.List_Commande_Client = commandesclients.Select(x => Cloner.SetParent<Vue_Detail_Commande_Client_List_Supplement, Vue_Detail_Commande_Client_List>(new Vue_Detail_Commande_Client_List_Supplement(x), x)).AsBindingList();

            var commandesfournisseurs = await DataAccessService.Current.Vue_Stock_Articles_ListDataStore.Get_A_Date_And_Article_And_DepotDetail_Commande_FournisseurAsync(dateArrete, stockarticle?.Identifiant_Article ?? 0, stockarticle?.Identifiant_Depot ?? 0);
            // Supplier lines are built with the parameterless constructor and then passed with
            // their source row to Cloner.SetParent.
            this.List_Commande_Fournisseur = commandesfournisseurs.Select(x => Cloner.SetParent<Vue_Detail_Commande_Fournisseur_List_Supplement, Vue_Detail_Commande_Fournisseur_List>(new Vue_Detail_Commande_Fournisseur_List_Supplement(), x)).AsBindingList();
        }
        #endregion Methods
    }

    public class Vue_Detail_Commande_Fournisseur_List_Supplement : Vue_Detail_Commande_Fournisseur_List
    {
        /// <summary>
        /// These divide the remaining quantity by the package or pallet size, and use 1 when the
        /// size is null. For example, 120 units with PCB_Colis 12 gives 10 packages, while a null
        /// PCB_Colis gives 120.
        /// </summary>
        public double Qte_A_Receptionner_Colis { get { return Qte_A_Receptionner / PCB_Colis.GetValueOrDefault(1); } }
        public double Qte_A_Receptionner_Palette { get { return Qte_A_Receptionner / PCB_UVC_Palette.GetValueOrDefault(1); } }

        /// <summary>
        /// Each read blocks on a Task.Run that fetches the supplier order view. If the order is not
        /// found, the result is an empty string.
        /// </summary>
        public string MappedInformation_Ordre_Transport
        {
            get
            {
                var retour = string.Empty;
                Task.Run(async () =>
                {
                    var fourn = await DataAccessService.Current.Commande_FournisseurDataStore.GetViewItemAsync(this.Commande_Fournisseur, false);
                    retour = fourn?.MappedInformation_Ordre_Transport ?? string.Empty;
                }).Wait();
                return retour;
            }
        }

        /// <summary>
        /// If the order is not maritime or is not found, the colour is Transparent. A maritime
        /// order with no containers is Tomato. Otherwise the first container decides: LightGreen
        /// when its RDV date is set, Aqua when it is not.
        /// </summary>
        public string Background_Color
        {
            get
            {
                var retour = string.Empty;
                Task.Run(async () =>
                {
                    var cdf = await DataAccessService.Current.Commande_FournisseurDataStore.GetViewItemAsync(this.Commande_Fournisseur, false);
                    await DataAccessService.Current.FournisseurDataStore.GetViewItemAsync(cdf?.Fournisseur, false);
                    var conts = await DataAccessService.Current.ConteneurDataStore.GetViewItemsOfCommande_FournisseurAsync(cdf?.Identifiant ?? 0);
                    retour = (cdf?.Maritime ?? false) ? (conts.Any() ? (conts.FirstOrDefault().Date_RDV_Sepal.HasValue ? "LightGreen" : "Aqua") : "Tomato") : "Transparent";
                }).Wait();
                return retour;
            }
            // The setter discards whatever is assigned, so the getter always recomputes the
            // colour.
            set
            {
            }
        }

        /// <summary>
        /// This is the same blocking lookup of the supplier order, but it returns the carrier text.
        /// </summary>
        public string MappedInformation_Transporteur
        {
            get
            {
                var retour = string.Empty;
                Task.Run(async () =>
                {
                    var fourn = await DataAccessService.Current.Commande_FournisseurDataStore.GetViewItemAsync(this.Commande_Fournisseur, false);
                    retour = fourn?.MappedInformation_Transporteur ?? string.Empty;
                }).Wait();
                return retour;
            }
        }

        /// <summary>
        /// Unlike the getters above, this one looks up the purchase contract rather than the
        /// supplier order.
        /// </summary>
        public string MappedInformation_Client
        {
            get
            {
                var retour = string.Empty;
                Task.Run(async () =>
                {
                    var fourn = await DataAccessService.Current.Contrat_AchatDataStore.GetViewItemAsync(this.Contrat_Achat, false);
                    retour = fourn?.MappedInformation_Client ?? string.Empty;
                }).Wait();
                return retour;
            }
        }
    }
}
