/*
 * Edits an order entity of type T through one VerificationField per order property, created empty
 * in the constructor and filled by staged initialization methods. Initialize_0_LoadListsAsync
 * queues loads of the country, independent sub-category and article lists and the currency and
 * depot combo boxes. Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny then copies the order
 * date, currency, depot and both addresses from the item, and Initialize_5_VerificationRules sets
 * the checks. SaveBaseAsync writes the two addresses to their store and puts new address ids on
 * the inherited toAddOrUpdate entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ReactiveUI.Fody.Helpers;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using String = System.String;
using Double = System.Double;
using SelvoFen.App;
using SelvoFen.App.Services;
using System.Reactive.Linq;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings.Enums;
using SelvoFen.App.Rise.Mvvm.Helpers;
using DynamicData.Binding;
using SelvoFen.Entities_Lists_Light;
using System.IO.Compression;
using Newtonsoft.Json;
using System.Reactive;
using ReactiveUI;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base
{
    public class BaseCommandeEditItemViewModel<T> : ObservableEditItemViewModel<T> where T : Commande, new()
    {
        [Reactive]
        public int Delai { get; set; } = 2;

        /// <summary>
        /// Filled by a task queued in Initialize_0_LoadListsAsync and stays null until that task
        /// has run; kept public so derived order screens can reuse it instead of fetching again.
        /// </summary>
        public List<Vue_Pays_List> forChildrenToOptimize_ListPays = null;
        public List<Vue_Sous_Categorie_Independante_List> forChildrenToOptimize_ListSousCatIndep = null;

        /// <summary>
        /// Once loaded in Initialize_0_LoadListsAsync this list is sorted by Code_Article_Numeric.
        /// </summary>
        protected List<Vue_Article_List_Light> forChildrenToOptimize_List_Articles { get; set; }
        /// <summary>
        /// Returns the cached article list when it is set. Otherwise it fetches the light articles
        /// on every call, unsorted and not stored back in the cache, and gives an empty list when
        /// the store returns null.
        /// </summary>
        public async Task<List<Vue_Article_List_Light>> optimize_forChildrenToOptimize_List_Articles()
        {
            return forChildrenToOptimize_List_Articles ?? ((await DataAccessService.Current.ArticleDataStore.GetLightItemsAsync())?.ToList() ?? new List<Vue_Article_List_Light>());
        }

        protected List<Vue_Taux_TVA_List> forChildrenToOptimize_List_Taux_Tva { get; set; }
        /// <summary>
        /// Same fallback as the article method: the cached VAT rates if set, else a fresh fetch
        /// with false on each call, or an empty list when the store returns null.
        /// </summary>
        public async Task<List<Vue_Taux_TVA_List>> optimize_forChildrenToOptimize_List_Taux_Tva()
        {
            return forChildrenToOptimize_List_Taux_Tva ?? ((await DataAccessService.Current.Taux_TVADataStore.GetViewItemsAsync(false))?.ToList() ?? new List<Vue_Taux_TVA_List>());
        }

        /// <summary>
        /// Chats, FILE_LAPS and SUIVI_LAPS records are looked up through their stores by passing
        /// the order item itself.
        /// </summary>
        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(T item)
        {
            return await DataAccessService.Current.CHATDataStore.GetChatsOfCommandeAsync(item);
        }

        /// <summary>
        /// A null chat is skipped; the method returns true in either case.
        /// </summary>
        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            if (chat != null)
                chat.Commande = identifier;

            return true;
        }

        public override async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync(T item)
        {
            return await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfCommandeAsync(item);
        }

        public override void SetForeignKeyFile_Laps(FILE_LAPS chat, long identifier)
        {
            chat.Commande = identifier;
        }

        public override async Task<IEnumerable<Vue_SUIVI_LAPS_List>> GetSuivi_LapsListAsync(T item)
        {
            return await DataAccessService.Current.SUIVI_LAPSDataStore.GetSUIVI_LAPSsOfCommandeAsync(item);
        }


        [Reactive]
        public VerificationField<Int64> Identifiant { get; set; }

        [Reactive]
        public VerificationField<String> Numero { get; set; }

        [Reactive]
        public VerificationField<Int32?> Nombre_Palette_Sol { get; set; }

        [Reactive]
        public VerificationField<Double?> Total { get; set; }
        [Reactive]
        public VerificationField<Double?> Total_TVA { get; set; }
        [Reactive]
        public VerificationField<Double?> Total_TTC { get; set; }

        [Reactive]
        public VerificationField<Boolean?> Envoye { get; set; }
        [Reactive]
        public VerificationField<Double?> Total_Poid_Brut { get; set; }
        [Reactive]
        public VerificationField<Boolean> Annule { get; set; }

        [Reactive]
        public VerificationField<DateTime?> Date_Commande { get; set; }
        [Reactive]
        public VerificationField<DateTime?> Date_Livraison { get; set; }
        [Reactive]
        public VerificationField<DateTime?> Date_Depart { get; set; }
        [Reactive]
        public VerificationField<AdresseEditItemViewModel> Adresse_Livraison { get; set; }
        [Reactive]
        public VerificationField<AdresseEditItemViewModel> Adresse_Facturation { get; set; }
        [Reactive]
        public VerificationField<Vue_Devise_List> Devise { get; set; }
        [Reactive]
        public VerificationField<Vue_Depot_List> Depot { get; set; }
        [Reactive]
        public VerificationField<String> Commentaire { get; set; }
        [Reactive]
        public VerificationField<String> Commentaire_Important { get; set; }
        [Reactive]
        public VerificationField<Double?> Total_Poid_Net { get; set; }
        [Reactive]
        public VerificationField<Double?> Total_Poid_Net_Egoutte { get; set; }
        [Reactive]
        public VerificationField<Boolean> Retard_Transporteur_Quai { get; set; }
        [Reactive]
        public VerificationField<DateTime?> Date_Dernier_Envoi { get; set; }

        /// <summary>
        /// Combo boxes backed by the currency and depot data stores; they are first loaded in
        /// Initialize_0_LoadListsAsync and searched in step 4 to find the order's own entry.
        /// </summary>
        [Reactive]
        public ComboBoxCollection<Devise, Vue_Devise_List> List_Devise { get; set; }
        [Reactive]
        public ComboBoxCollection<Depot, Vue_Depot_List> List_Depot { get; set; }

        /// <summary>
        /// The two lambdas give the base class the order's Identifiant and Numero; the cast goes
        /// through object because T is only known to derive from Commande. Every field is created
        /// here, so bindings have a non-null target before initialization fills their values.
        /// </summary>
        public BaseCommandeEditItemViewModel(T item, ResourceKeys pageTitleCreate, ResourceKeys pageTitleUpdate, string identifierFromAnotherModule = null) : base(item, x => ((Commande)(object)x)?.Identifiant, pageTitleCreate, pageTitleUpdate,
            x => ((Commande)(object)x)?.Numero, identifierFromAnotherModule)
        {
            Identifiant = new VerificationField<Int64>();
            Numero = new VerificationField<String>();
            Date_Commande = new VerificationField<DateTime?>();
            Date_Livraison = new VerificationField<DateTime?>();
            Date_Depart = new VerificationField<DateTime?>();
            Nombre_Palette_Sol = new VerificationField<Int32?>();
            Total = new VerificationField<Double?>();
            Envoye = new VerificationField<Boolean?>();
            // Annule starts as false, while the nullable fields start without a value.
            Annule = new VerificationField<Boolean>(false);
            // Each address starts as an address view model built from nulls; step 4 replaces it
            // with one built from the stored address.
            Adresse_Livraison = new VerificationField<AdresseEditItemViewModel>(new AdresseEditItemViewModel(null, null));
            Adresse_Facturation = new VerificationField<AdresseEditItemViewModel>(new AdresseEditItemViewModel(null, null));
            Devise = new VerificationField<Vue_Devise_List>();
            Depot = new VerificationField<Vue_Depot_List>();
            Total_TVA = new VerificationField<Double?>();
            Total_TTC = new VerificationField<Double?>();
            Total_Poid_Brut = new VerificationField<Double?>();
            Total_Poid_Net = new VerificationField<Double?>();
            Total_Poid_Net_Egoutte = new VerificationField<Double?>();
            Retard_Transporteur_Quai = new VerificationField<Boolean>();
            Commentaire = new VerificationField<String>();
            Commentaire_Important = new VerificationField<String>();
            Date_Dernier_Envoi = new VerificationField<DateTime?>();
            List_Devise = new ComboBoxCollection<Devise, Vue_Devise_List>(DataAccessService.Current.DeviseDataStore, null, null, true);
            List_Depot = new ComboBoxCollection<Depot, Vue_Depot_List>(DataAccessService.Current.DepotDataStore, null, null, true);
        }

        /// <summary>
        /// Adds no commands beyond those of the base class.
        /// </summary>
        protected override void InitializeMoreCommands()
        {
            base.InitializeMoreCommands();
        }

        #region Initialization
        /// <summary>
        /// The base lists are queued first, then five loaders of this class. Currency and depot get
        /// IsEditing and the order's current key, so step 4 can pick the order's entry with
        /// GetMySelectedItem.
        /// </summary>
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            AddLoadListTask(async () =>
            {
                forChildrenToOptimize_ListPays = (await DataAccessService.Current.PaysDataStore.GetViewItemsAsync(false)).ToList();
            });

            AddLoadListTask(async () =>
            {
                forChildrenToOptimize_ListSousCatIndep = (await DataAccessService.Current.Sous_Categorie_IndependanteDataStore.GetViewItemsAsync(false)).ToList();
            });

            AddLoadListTask(async () =>
            {
                // Sorted here, unlike the unsorted fallback fetch in
                // optimize_forChildrenToOptimize_List_Articles.
                forChildrenToOptimize_List_Articles = (await DataAccessService.Current.ArticleDataStore.GetLightItemsAsync()).OrderBy(x => x.Code_Article_Numeric).ToList();
            });

            AddLoadListTask(async () =>
            {
                await List_Devise.FirstloadItems(IsEditing, ((Commande)AssociatedItem)?.Devise);
            });

            AddLoadListTask(async () =>
            {
                await List_Depot.FirstloadItems(IsEditing, ((Commande)AssociatedItem)?.Depot);
            });
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(T item)
        {
            await Task.Delay(0);

            // An item or date that is null gives today's date, so a new order starts dated today.
            Date_Commande.Value = ((Commande)(object)item)?.Date_Commande ?? DateTime.Today;

            Devise.Value = List_Devise.GetMySelectedItem(((Commande)(object)item)?.Devise);
            // No matching currency, as for a new order without one: the list is reloaded and
            // awaited, then its IsDefault entry is taken. If no entry is marked default, Devise
            // stays null and its NotNull rule fails. Depot has no such fallback.
            if (Devise.Value == null)
            {
                await List_Devise.LoadItemsAsync();
                await List_Devise.WaitForLoaded();
                Devise.Value = List_Devise?.Items?.FirstOrDefault(y => y.IsDefault);
            }
            Depot.Value = List_Depot.GetMySelectedItem(((Commande)(object)item)?.Depot);

            // A missing address key is passed as 0; whatever the store returns for 0 is wrapped in
            // a new address view model, replacing the one made in the constructor.
            Adresse_Livraison.Value = new AdresseEditItemViewModel(await DataAccessService.Current.AdresseDataStore.GetViewItemAsync(((Commande)(object)item)?.Adresse_Livraison ?? 0, false), null);
            Adresse_Facturation.Value = new AdresseEditItemViewModel(await DataAccessService.Current.AdresseDataStore.GetViewItemAsync(((Commande)(object)item)?.Adresse_Facturation ?? 0, false), null);

            // Hook for order screens, run only after every field above is set.
            await ConvertModelToItemViewModel(item);
        }

        /// <summary>
        /// Runs once the order's own values are in the fields (end of
        /// Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny), for an order screen to finish
        /// turning the entity into its view model.
        /// </summary>
        public virtual async Task ConvertModelToItemViewModel(T item)
        {
            await Task.Delay(0);
        }

        public override async Task Initialize_5_VerificationRules(T item)
        {
            await Task.Delay(0);

            // The rules read the other date's Value when they are evaluated, not when they are
            // set. Example: departure on the 10th and delivery on the 8th makes delivery fail its
            // greater-or-equal check and departure fail its less-or-equal check. Each date also
            // registers the other through AddTestAssocie.
            Date_Livraison.ResetVerificationRule(x =>
                 Verifications.AndSuperiorOrEqual(Verifications.DateTimePicker.NotEmpty(x), x, this.Date_Depart.Value));
            Date_Livraison.AddTestAssocie(Date_Depart);

            Date_Depart.ResetVerificationRule(x =>
                 Verifications.AndInferiorOrEqual(Verifications.DateTimePicker.NotEmpty(x), x, this.Date_Livraison.Value));
            Date_Depart.AddTestAssocie(Date_Livraison);

            // Currency and depot must be chosen, and the floor pallet count must not be empty.
            Devise.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            Depot.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            Nombre_Palette_Sol.ResetVerificationRule(x => Verifications.Int.NotEmpty(x));

            // The address rules delegate to the address view model: the tuple's first item is true
            // when ValidatePropertiesAsync returns false, with an empty message.
            Adresse_Livraison.ResetVerificationRule(async x => new Tuple<bool, string>(((await x.ValidatePropertiesAsync()) == false), ""));
            Adresse_Facturation.ResetVerificationRule(async x => new Tuple<bool, string>(((await x.ValidatePropertiesAsync()) == false), ""));
        }

        #endregion

        #region Save action

        /// <summary>
        /// Each address whose Identifiant is non-null is saved: an id of 0 is added, any other id
        /// is updated. Both calls return (isNew, id), and the order's address key changes only when
        /// isNew is true. Example: a new delivery address with Identifiant 0 that the store saves
        /// under id 57 sets toAddOrUpdate.Adresse_Livraison to 57. An updated address keeps its
        /// existing key. A null Identifiant skips that address.
        /// </summary>
        public async Task SaveBaseAsync()
        {
            await Task.Delay(0);
            if (Adresse_Livraison?.Value?.Identifiant != null)
            {
                // The entity to save is built only in the branch that is taken, so
                // GetEntityToSaveAsync runs once per address.
                var (isNew, id) = Adresse_Livraison.Value.Identifiant.Value == 0 ? await DataAccessService.Current.AdresseDataStore.AddEntityAsync(await Adresse_Livraison.Value.GetEntityToSaveAsync()) : await DataAccessService.Current.AdresseDataStore.UpdateEntityAsync(await Adresse_Livraison.Value.GetEntityToSaveAsync());
                toAddOrUpdate.Adresse_Livraison = isNew ? id : toAddOrUpdate.Adresse_Livraison;
            }
            if (Adresse_Facturation?.Value?.Identifiant != null)
            {
                var (isNew, id) = Adresse_Facturation.Value.Identifiant.Value == 0 ? await DataAccessService.Current.AdresseDataStore.AddEntityAsync(await Adresse_Facturation.Value.GetEntityToSaveAsync()) : await DataAccessService.Current.AdresseDataStore.UpdateEntityAsync(await Adresse_Facturation.Value.GetEntityToSaveAsync());
                toAddOrUpdate.Adresse_Facturation = isNew ? id : toAddOrUpdate.Adresse_Facturation;
            }
        }
        #endregion

        #region Actions communes
        /// <summary>
        /// Does nothing with id and completes at once; an order form can use it for work after the
        /// save.
        /// </summary>
        public async Task AfterSaveItemAsync(long id)
        {
        }

        /// <summary>
        /// Works the order's prices out again for the given date (the lines' prices, then their
        /// totals); reloadtransport true when the transport line is reloaded afterwards, so it is
        /// not asked about. Nothing to do unless an order form overrides it; the customer order
        /// form calls it when its order date or floor pallet count changes.
        /// </summary>
        public virtual async Task RecalculateTotal(DateTime? date = null, bool reloadtransport = false)
        {
            await Task.CompletedTask;
        }
        #endregion
    }
}
