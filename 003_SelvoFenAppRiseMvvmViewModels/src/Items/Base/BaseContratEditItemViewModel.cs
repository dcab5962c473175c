/*
 * Base edit view model for a Contrat entity type T. It holds one VerificationField per editable
 * header value and loads reference lists by registering loader tasks through AddLoadListTask.
 * Those lists are countries, independent sub-categories, articles, currencies and statuses. The
 * per-item steps then select the item's currency and status from the loaded lists and attach
 * validation rules. Initialize_1_FKAsync reads List_Devise and List_Statut_Contrat, so the list
 * loaders from Initialize_0_LoadListsAsync must have finished before it runs. Child chats, files
 * and follow-ups are fetched from data stores keyed by the item.
 */
using static SelvoFen.App.Rise.Mvvm.Verifications;
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Strings.Enums;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Object = System.Object;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base
{
    public partial class BaseContratEditItemViewModel<T> : ObservableEditItemViewModel<T> where T : Contrat, new()
    {
        #region Peuplement des listes différées
        /// <summary>
        /// Filled during Initialize_0_LoadListsAsync and public so that derived view models can
        /// reuse the loaded list instead of querying the store again.
        /// </summary>
        public List<Vue_Pays_List> forChildrenToOptimize_ListPays;
        public List<Vue_Sous_Categorie_Independante_List> forChildrenToOptimize_ListSousCatIndep;

        protected List<Vue_Article_List_Light> forChildrenToOptimize_List_Articles { get; set; }
        /// <summary>
        /// Returns the cached article list when it is set. Otherwise it queries the store and
        /// returns the result without caching it, and without the Code_Article_Numeric ordering
        /// applied in Initialize_0_LoadListsAsync. A null store result becomes an empty list.
        /// </summary>
        public async Task<List<Vue_Article_List_Light>> optimize_forChildrenToOptimize_List_Articles()
        {
            return forChildrenToOptimize_List_Articles ?? (await DataAccessService.Current.ArticleDataStore.GetLightItemsAsync())?.ToList() ?? new List<Vue_Article_List_Light>();
        }

        protected List<Vue_Taux_TVA_List> forChildrenToOptimize_List_Taux_Tva { get; set; }
        /// <summary>
        /// Returns the property when it is set, otherwise a fresh store query, and an empty list if
        /// the store returns null.
        /// </summary>
        public async Task<List<Vue_Taux_TVA_List>> optimize_forChildrenToOptimize_List_Taux_Tva()
        {
            return forChildrenToOptimize_List_Taux_Tva ?? (await DataAccessService.Current.Taux_TVADataStore.GetViewItemsAsync(force: false))?.ToList() ?? new List<Vue_Taux_TVA_List>();
        }
        #endregion

        /// <summary>
        /// Holds the status selected when the item was loaded, copied in Initialize_1_FKAsync
        /// before any edit changes Statut_Contrat.Value.
        /// </summary>
        public Statut_Contrat StatutInitial;

        #region 1 - GENERIC METHODS FOR CHILD COLLECTIONS
        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(T item)
        {
            return await DataAccessService.Current.CHATDataStore.GetChatsOfContratAsync(item);
        }

        /// <summary>
        /// A null chat is skipped without error, and the method returns true in both cases.
        /// </summary>
        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            if (chat != null)
                chat.Contrat = identifier;

            return true;
        }

        public override async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync(T item)
        {
            return await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfContratAsync(item);
        }

        /// <summary>
        /// Unlike SetForeignKeyChat this does not check for null, so the record passed in must be
        /// non-null.
        /// </summary>
        public override void SetForeignKeyFile_Laps(FILE_LAPS chat, long identifier)
        {
            chat.Contrat = identifier;
        }


        public override async Task<IEnumerable<Vue_SUIVI_LAPS_List>> GetSuivi_LapsListAsync(T item)
        {
            return await DataAccessService.Current.SUIVI_LAPSDataStore.GetSUIVI_LAPSsOfContratAsync(item);
        }
        #endregion
        #region 2 - GENERIC PROPERTIES

        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<string> Numero { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Debut { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Fin { get; set; }
        [Reactive] public VerificationField<string> Commentaire { get; set; }
        [Reactive] public VerificationField<string> Libelle { get; set; }
        [Reactive] public VerificationField<bool?> Envoye { get; set; }
        [Reactive] public VerificationField<string> Libelle_Tranche { get; set; }
        [Reactive] public VerificationField<string> Commentaire_En_Tete { get; set; }
        [Reactive] public VerificationField<string> Commentaire_Pied { get; set; }

        [Reactive] public VerificationField<Vue_Devise_List> Devise { get; set; }
        [Reactive] public VerificationField<Vue_Statut_Contrat_List> Statut_Contrat { get; set; }
        #endregion
        #region 3 - GENERIC FK PROPERTIES

        #endregion
        #region 4 - GENERIC NN PROPERTIES

        [Reactive] public List<Vue_Devise_List> List_Devise { get; set; }
        [Reactive] public List<Vue_Statut_Contrat_List> List_Statut_Contrat { get; set; }

        #endregion
        #region 9 - CONSTRUCTORS
        /// <summary>
        /// The identifier and number selectors use null-conditional access, so they yield null when
        /// the item is null.
        /// </summary>
        public BaseContratEditItemViewModel(T item,
                                ResourceKeys pageTitleCreate,
                                ResourceKeys pageTitleUpdate,
                                string identifierFromAnotherModule = default)
            : base(item,
                   x => ((Contrat)(Object)x)?.Identifiant,
                   pageTitleCreate,
                   pageTitleUpdate,
                   x => ((Contrat)(Object)x)?.Numero,
                   identifierFromAnotherModule,
                   null)
        {
            #region 1 - GENERIC METHODS FOR CHILD COLLECTIONS

            #endregion
            #region 2 - GENERIC PROPERTIES INITIALIZATION

            // Every field starts empty except Date_Debut, which defaults to today's date.
            Identifiant = new VerificationField<long>();
            Numero = new VerificationField<string>();
            Date_Debut = new VerificationField<DateTime?>(DateTime.Today);
            Date_Fin = new VerificationField<DateTime?>();
            Commentaire = new VerificationField<string>();
            Libelle = new VerificationField<string>();
            Envoye = new VerificationField<bool?>();
            Libelle_Tranche = new VerificationField<string>();
            Commentaire_En_Tete = new VerificationField<string>();
            Commentaire_Pied = new VerificationField<string>();

            Devise = new VerificationField<Vue_Devise_List>();
            Statut_Contrat = new VerificationField<Vue_Statut_Contrat_List>();
            #endregion
            #region 3 - GENERIC FK PROPERTIES INITIALIZATION

            #endregion
            #region 4 - GENERIC NN PROPERTIES INITIALIZATION

            #endregion
        }
        #endregion
        #region 12 - INITIALISATION
        protected override void InitializeMoreCommands()
        {
            base.InitializeMoreCommands();
        }
        #endregion
        #region 14 - INITIALIZE
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
            // Each loader assigns a new list built with ToList, replacing any earlier value.
            AddLoadListTask(async () =>
            {
                forChildrenToOptimize_ListPays = (await DataAccessService.Current.PaysDataStore.GetViewItemsAsync(force: false)).ToList();
            });
            AddLoadListTask(async () =>
            {
                forChildrenToOptimize_ListSousCatIndep = (await DataAccessService.Current.Sous_Categorie_IndependanteDataStore.GetViewItemsAsync(force: false)).ToList();
            });
            AddLoadListTask(async () =>
            {
                var articles = await DataAccessService.Current.ArticleDataStore.GetLightItemsAsync();
                // Sorting by Code_Article_Numeric here means derived classes see articles in
                // numeric code order when the list is loaded.
                forChildrenToOptimize_List_Articles = articles.OrderBy(x => x.Code_Article_Numeric).ToList();
            });
            AddLoadListTask(async () =>
            {
                List_Devise = (await DataAccessService.Current.DeviseDataStore.GetViewItemsAsync(force: false)).ToList();
            });
            AddLoadListTask(async () =>
            {
                List_Statut_Contrat = (await DataAccessService.Current.Statut_ContratDataStore.GetViewItemsAsync(force: false)).ToList();
            });
        }

        public override async Task Initialize_1_FKAsync(T item)
        {
            await base.Initialize_1_FKAsync(item);
            // When item.Devise has a value, for example 3, the entry with Identifiant 3 is chosen.
            // When item or its Devise is null, the Identifiant of the first IsDefault entry is
            // used instead, so List_Devise must contain an IsDefault entry in that case.
            Devise.Value = List_Devise.FirstOrDefault(x => x.Identifiant == (((T)item)?.Devise ?? List_Devise.FirstOrDefault(y => y.IsDefault).Identifiant));
            // If the item is null or no status matches, Value stays null and the NotNull rule
            // added in Initialize_5_VerificationRules reports it.
            Statut_Contrat.Value = List_Statut_Contrat.FirstOrDefault(x => x.Identifiant == ((T)item)?.Statut_Contrat);
            // Holds the same object as Statut_Contrat.Value, so later selections replace the
            // field's value without changing StatutInitial.
            StatutInitial = Statut_Contrat.Value;
        }

        public override async Task Initialize_2_NNAsync(T item)
        {
            await base.Initialize_2_NNAsync(item);
        }

        public override async Task Initialize_3_WhenAnyAsync(T item)
        {
            await base.Initialize_3_WhenAnyAsync(item);
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(T item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
        }

        public override async Task Initialize_5_VerificationRules(T item)
        {
            await base.Initialize_5_VerificationRules(item);
            // The start date must be non-empty and pass AndInferior against Date_Fin.Value. That
            // value is read through the closure when the rule runs, not when it is set.
            Date_Debut.ResetVerificationRule(x => Verifications.AndInferior(Verifications.DateTimePicker.NotEmpty(x), x, Date_Fin.Value));
            // The two date fields are linked in both directions through AddTestAssocie, since each
            // rule depends on the other field's value.
            Date_Debut.AddTestAssocie(Date_Fin);
            Date_Fin.ResetVerificationRule(x => Verifications.AndSuperior(Verifications.DateTimePicker.NotEmpty(x), x, Date_Debut.Value));
            Date_Fin.AddTestAssocie(Date_Debut);
            // Currency and status must both have a selected entry.
            Devise.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            Statut_Contrat.ResetVerificationRule(x => Verifications.Object.NotNull(x));
        }
        #endregion
        #region 15 - SVG
        #endregion
        #region 16 - LOAD DATA
        #endregion
        #region 18 - APPLY AUTHORIZATIONS
        #endregion
        #region 20 - FURTHER INITIALIZATIONS
        #endregion
        #region 22 - SAVE DATA
        public async Task SaveBaseAsync()
        {
            // Awaits a zero delay and does nothing else, so the method completes without saving
            // anything itself.
            await Task.Delay(0);
        }

        public async Task AfterSaveItemAsync(long id)
        {
            // Returns at once; the id argument is not used here.
            return;
        }
        #endregion
    }
}
