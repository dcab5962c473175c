using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Members of the customer order screen that piece Generation (orders made from an EDI order or a
    /// donation, supplier orders of a direct order), the main file's save and the order lines use
    /// and no piece declares: the transport bracket and its choices, the EDI settings, the lists
    /// loaded once for all the lines, the delivery-note contact.
    /// </summary>
    public partial class Commande_ClientEditItemViewModel
    {
        #region Transport bracket (EDI orders)
        /// <summary>
        /// The transport bracket chosen for the order (its Code_Tranche: UT, PAL, UC...).
        /// </summary>
        [Reactive] public VerificationField<Vue_Tranche_List> Code_Tranche { get; set; } = new();

        /// <summary>
        /// The brackets to pick from (those IsTrancheAllowed lets through), read in the order of
        /// their unit count (key "Nb_UT"); a bracket stands once by its code.
        /// </summary>
        private SearchSelection<Vue_Tranche_List> tranche_Select;
        public SearchSelection<Vue_Tranche_List> Tranche_Select => tranche_Select ??= new SearchSelection<Vue_Tranche_List>(
            async () => (await DataAccessService.Current.TrancheDataStore.GetViewItemsAsync(false))?.Where(IsTrancheAllowed),
            new Dictionary<string, Func<Vue_Tranche_List, object>> { { "Nb_UT", x => x.Nb_UT } },
            (x, y) => x.Code_Tranche == y.Code_Tranche);

        /// <summary>
        /// Lines per pallet, units per bracket and units per pallet actually loaded, used to size
        /// the brackets of an EDI order (0 until set).
        /// </summary>
        [Reactive] public double MaxLines_Per_Pallet { get; set; }
        [Reactive] public double MaxUts_Per_Tranche { get; set; }
        [Reactive] public double MaxUts_Per_Pallet_Real { get; set; }

        /// <summary>
        /// When set, an EDI order adds one LCLUM line per sales contract line marked Traite_LCLUM.
        /// </summary>
        [Reactive] public bool Generation_LCLUM { get; set; }

        /// <summary>
        /// Brackets for the lines' DLC progress column.
        /// </summary>
        [Reactive] public IReadOnlyList<Vue_Tranche_List> List_Tranche_For_DLC_DataGridComboBox { get; set; } = new List<Vue_Tranche_List>();
        #endregion

        #region EDI settings
        /// <summary>
        /// Settings of orders made from EDI: the forain articles (one extra line each), the stems
        /// per package above which a line is sold by the packet, the labour percentage on the
        /// base price. The three names the code reads them under share this one object.
        /// </summary>
        public EDI_Parametres Utilisations { get; } = new EDI_Parametres();
        public EDI_Parametres UtilisationsStatistique => Utilisations;
        public EDI_Parametres ImportEdi => Utilisations;

        public class EDI_Parametres
        {
            public long Id_COOP_Forain_For_Selvofen { get; set; }
            public long Id_ForainUDForEDI { get; set; }
            public long Id_ForainUCForEDI { get; set; }
            public double? Nombre_Unite_Par_Colis { get; set; }
            public double? EDI_And_Forain_CMO { get; set; }
        }

        /// <summary>
        /// Sales units, logistics units and brackets loaded once for the order (piece Generation reads them
        /// under two names).
        /// </summary>
        public Order_Resources Fixed_Resources { get; } = new Order_Resources();
        public Order_Resources ComboBoxResourcesService => Fixed_Resources;

        public class Order_Resources
        {
            public List<Vue_Unite_Vente_List> Unites_Ventes { get; set; } = new List<Vue_Unite_Vente_List>();
            public List<Unite_Logistique> Unites_Logistique { get; set; } = new List<Unite_Logistique>();
            public List<Vue_Tranche_List> Tranches { get; set; } = new List<Vue_Tranche_List>();
        }
        #endregion

        #region Sales contract (EDI and sample orders)
        /// <summary>
        /// The sales contract the order's lines are made from (an EDI order), and the contract
        /// line of an internal sample order (disabled once the order is saved as cancelled).
        /// </summary>
        [Reactive] public VerificationField<long?> Contrat_Vente { get; set; } = new();
        [Reactive] public VerificationField<long?> Detail_Contrat_Vente { get; set; } = new();
        #endregion

        #region Donation order
        /// <summary>
        /// Articles and quantities of a donation order (GenerateCommandeDonAsync makes the lines
        /// from them); empty for any other order.
        /// </summary>
        [Reactive] public List<Tuple<Vue_Article_List_Light, double?>> Details_Commande_Don { get; set; } = new List<Tuple<Vue_Article_List_Light, double?>>();
        #endregion

        #region Lists loaded once for all the lines
        /// <summary>
        /// Lists every line reads, loaded once by the order instead of once per line.
        /// </summary>
        [Reactive] public List<Vue_Detail_Contrat_Vente_List_Light> forChildrenToOptimize_List_Detail_Contrat_Vente { get; set; } = new List<Vue_Detail_Contrat_Vente_List_Light>();
        [Reactive] public List<Vue_Article_List_Light> forChildrenToOptimize_List_Articles_NonMarchandise { get; set; } = new List<Vue_Article_List_Light>();
        [Reactive] public List<Vue_Contrat_Vente_List_Light> forChildrenToOptimize_List_Contrat_Vente { get; set; } = new List<Vue_Contrat_Vente_List_Light>();

        /// <summary>
        /// VAT rates by key (postal code, year, article) the lines take their rate from.
        /// </summary>
        [Reactive] public List<Vue_TVA_List> List_TVA { get; set; } = new List<Vue_TVA_List>();

        private Task<List<Vue_Article_List_Light>> list_Articles;
        private Task<List<Vue_Taux_TVA_List>> list_Taux_Tva;

        /// <summary>
        /// All the articles (the first call loads them).
        /// </summary>
        public Task<List<Vue_Article_List_Light>> optimize_forChildrenToOptimize_List_Articles()
        {
            return list_Articles ??= LoadListAsync(async () => await DataAccessService.Current.ArticleDataStore.GetLightItemsAsync());
        }

        /// <summary>
        /// The VAT rates (the first call loads them).
        /// </summary>
        public Task<List<Vue_Taux_TVA_List>> optimize_forChildrenToOptimize_List_Taux_Tva()
        {
            return list_Taux_Tva ??= LoadListAsync(async () => await DataAccessService.Current.Taux_TVADataStore.GetViewItemsAsync(false));
        }

        private static async Task<List<TItem>> LoadListAsync<TItem>(Func<Task<IEnumerable<TItem>>> load)
        {
            return (await load())?.ToList() ?? new List<TItem>();
        }

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // The clients to pick from; an opened order's own client first, so Initialize_1_FKAsync
            // finds it.
            AddLoadListTask(async () =>
            {
                await List_Client.FirstloadItems(IsEditing, AssociatedItem?.Client);
            });
            AddLoadListTask(async () =>
            {
                forChildrenToOptimize_List_Detail_Contrat_Vente = (await DataAccessService.Current.Detail_Contrat_VenteDataStore.GetLightItemsAsync())?.ToList() ?? new List<Vue_Detail_Contrat_Vente_List_Light>();
            });
            AddLoadListTask(async () =>
            {
                forChildrenToOptimize_List_Contrat_Vente = (await DataAccessService.Current.Contrat_VenteDataStore.GetLightItemsAsync())?.ToList() ?? new List<Vue_Contrat_Vente_List_Light>();
            });
            AddLoadListTask(async () =>
            {
                forChildrenToOptimize_List_Articles_NonMarchandise = (await DataAccessService.Current.ArticleDataStore.GetArticlesNonMarchandiseAsync())?.ToList() ?? new List<Vue_Article_List_Light>();
            });
            AddLoadListTask(async () =>
            {
                var tranches = (await DataAccessService.Current.TrancheDataStore.GetViewItemsAsync(false))?.ToList() ?? new List<Vue_Tranche_List>();
                Fixed_Resources.Tranches = tranches;
                List_Tranche_For_DLC_DataGridComboBox = tranches;
            });
            AddLoadListTask(async () =>
            {
                Fixed_Resources.Unites_Ventes = (await DataAccessService.Current.Unite_VenteDataStore.GetViewItemsAsync(false))?.ToList() ?? new List<Vue_Unite_Vente_List>();
            });
        }
        #endregion

        #region Delivery note contact
        /// <summary>
        /// The client's contact the delivery note is sent to (a line sets it from its email field),
        /// and whether the lines may change it.
        /// </summary>
        [Reactive] public Vue_Contact_List Client_TITRE_BL { get; set; }
        [Reactive] public bool IsEnable_Client_TITRE_BL { get; set; } = true;
        #endregion

        #region EDI lines
        /// <summary>
        /// Brackets of the head package of a UC order, and the codes of the articles that take
        /// it (IsAPDF); both empty until set.
        /// </summary>
        [Reactive] public List<Vue_Tranche_List> Colis_De_Tete_UC { get; set; } = new List<Vue_Tranche_List>();
        public List<string> Codes_Articles_APDF { get; set; } = new List<string>();

        public Task<bool> IsAPDF(string code_Article)
        {
            return Task.FromResult(code_Article != null && Codes_Articles_APDF.Contains(code_Article));
        }

        /// <summary>
        /// The LCLUM line added for a sales contract line marked Traite_LCLUM: a new line on that
        /// contract line and its article.
        /// </summary>
        public Detail_Commande_ClientItemViewModel Generate_New_Detail_Commande_Lclum(Vue_Detail_Contrat_Vente_List detail)
        {
            var ligne = new Detail_Commande_ClientItemViewModel(new Vue_Detail_Commande_Client_List
            {
                Contrat_Vente = detail.Contrat_Vente,
                Detail_Contrat_Vente = detail.Identifiant,
                Article = detail.Article,
            }, _identifiantOfContratAtStart: detail.Contrat_Vente, _identifiantOfDetail: detail.Identifiant);
            ligne.LCLUM = true;
            return ligne;
        }

        /// <summary>
        /// Shows the message; the icon name (Exclamation...) is not shown by the message box
        /// service.
        /// </summary>
        public void ShowMessageBoxService(MessageBoxViewService message, string icon)
        {
            MessageBoxService.Current.ShowMessageBoxInformation(message?.Content, message?.EnterValidate ?? true);
        }
        #endregion

        #region Save checks
        /// <summary>
        /// A message to the user about the order (shown in a message box).
        /// </summary>
        public void ShowMessageBottom(string message, MessageType messageType)
        {
            MessageBoxService.Current.ShowMessageBoxInformation(message);
        }

        /// <summary>
        /// Saves order lines under the names the main file uses: of the lines given, those without
        /// an identifier (and newIEntities) are added, the others updated unless they are in
        /// readOnlyIEntities; nothing is removed. onSucess runs once all are saved.
        /// firstAddThenUpdate is the base's order (adds first) and is kept for the caller.
        /// </summary>
        protected async Task<Tuple<List<Detail_Commande_ClientItemViewModel>, List<Detail_Commande_ClientItemViewModel>, List<Detail_Commande_ClientItemViewModel>>> SaveCollectionMappedNNWithIdentifier_ItemViewModel(
            IEnumerable<Detail_Commande_ClientItemViewModel> items, IEnumerable<Detail_Commande_ClientItemViewModel> readOnlyIEntities, IEnumerable<Detail_Commande_ClientItemViewModel> newIEntities,
            SelvoFen.App.DataStores.IDataStore<Detail_Commande_Client, Vue_Detail_Commande_Client_List> dataStoreAssocie, Action<Detail_Commande_Client> updateExistingBeforeSaveAction,
            Func<Detail_Commande_Client, Detail_Commande_ClientItemViewModel, long, Task> whatDoYouDoAfterAdded, Func<Detail_Commande_Client, Detail_Commande_ClientItemViewModel, long, Task> whatDoYouDoAfterUpdated,
            Action onSucess, bool firstAddThenUpdate)
        {
            var list = (items ?? Enumerable.Empty<Detail_Commande_ClientItemViewModel>()).ToList();
            var readOnly = (readOnlyIEntities ?? Enumerable.Empty<Detail_Commande_ClientItemViewModel>()).ToList();
            var added = list.Where(x => x.Identifiant == 0).Concat(newIEntities ?? Enumerable.Empty<Detail_Commande_ClientItemViewModel>()).Distinct().ToList();
            var updated = list.Where(x => x.Identifiant != 0 && !readOnly.Contains(x) && !added.Contains(x)).ToList();
            var result = await SaveCollectionMappedNNWithIdentifier_ItemViewModel(added, updated, Enumerable.Empty<Detail_Commande_ClientItemViewModel>(),
                dataStoreAssocie, updateExistingBeforeSaveAction,
                whatToDoWithAddedItem: whatDoYouDoAfterAdded, whatToDoWithUpdatedItem: whatDoYouDoAfterUpdated);
            onSucess?.Invoke();
            return result;
        }
        #endregion
    }
}
