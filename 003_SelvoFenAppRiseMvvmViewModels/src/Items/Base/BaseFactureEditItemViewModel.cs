/*
 * Edit view model shared by invoice-type entities (T derives from Facture) that wraps each
 * editable value in a Verifications.VerificationField and prepares the screen in numbered stages.
 * Initialize_0_LoadListsAsync registers the lookup loads, Initialize_1_FKAsync resolves the item's
 * foreign keys against those loaded lists, Initialize_4 copies the export flag, and Initialize_5
 * installs the validation rules. Step 1 reads List_Reclamation, List_Devise and List_Budget, so
 * the step 0 tasks must have finished by then, since FirstOrDefault throws on a null list.
 * SaveBaseAsync stores the billing address and writes its key into toAddOrUpdate. The chat, file
 * and follow-up overrides link those records to the invoice through their Facture key.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base
{
    public class BaseFactureEditItemViewModel<T> : ObservableEditItemViewModel<T> where T : Facture, new()
    {
        public List<Vue_Conteneur_List> forChildrenToOptimize_List_Conteneur;
        public List<Vue_Ordre_Transport_List> forChildrenToOptimize_List_Ordre_Transport;
        /// <summary>
        /// Filled by a load task registered in Initialize_0_LoadListsAsync and kept here for child
        /// view models to reuse.
        /// </summary>
        public List<Vue_Pays_List> forChildrenToOptimize_ListPays;
        public List<Vue_Sous_Categorie_Independante_List> forChildrenToOptimize_ListSousCatIndep;

        #region SpecifiquesBase

        /// <summary>
        /// Starts as an empty list in the constructor and is not filled anywhere in this class.
        /// </summary>
        [Reactive] public BindingList<BaseFactureTvaRecapItem> Recapitulatif_TVA { get; set; }

        #endregion

        #region Proprietes

        [Reactive] public Verifications.VerificationField<long> Identifiant { get; set; }
        [Reactive] public Verifications.VerificationField<long> Facture { get; set; }
        [Reactive] public Verifications.VerificationField<string> Numero { get; set; }
        [Reactive] public Verifications.VerificationField<DateTime?> Date_Facture { get; set; }
        [Reactive] public Verifications.VerificationField<DateTime?> Date_Echeance { get; set; }
        [Reactive] public Verifications.VerificationField<double?> Total { get; set; }
        [Reactive] public Verifications.VerificationField<bool> Paye { get; set; }
        [Reactive] public Verifications.VerificationField<DateTime?> Date_Paiement { get; set; }
        [Reactive] public Verifications.VerificationField<Vue_Reclamation_List> Reclamation { get; set; }
        [Reactive] public Verifications.VerificationField<AdresseEditItemViewModel> Adresse_Facturation { get; set; }
        [Reactive] public Verifications.VerificationField<Vue_Devise_List> Devise { get; set; }
        [Reactive] public Verifications.VerificationField<Vue_Budget_List> Budget { get; set; }

        [Reactive] public Verifications.VerificationField<double?> Total_TVA { get; set; }
        [Reactive] public Verifications.VerificationField<double?> Total_TTC { get; set; }
        [Reactive] public Verifications.VerificationField<double?> Total_Poid_Brut { get; set; }
        [Reactive] public Verifications.VerificationField<double?> Total_Poid_Net { get; set; }
        [Reactive] public Verifications.VerificationField<bool> Exporte_Sage { get; set; }
        [Reactive] public Verifications.VerificationField<string> Commentaire { get; set; }
        [Reactive] public Verifications.VerificationField<bool> Valide_Compta { get; set; }

        [Reactive] public List<Vue_Budget_List> List_Budget { get; set; }
        [Reactive] public List<Vue_Devise_List> List_Devise { get; set; }
        [Reactive] public List<Vue_Reclamation_List> List_Reclamation { get; set; }

        #endregion


        /// <summary>
        /// The base receives Identifiant as the key selector and Numero as the label selector.
        /// Their null-conditional operators make both return null when no item is given.
        /// </summary>
        public BaseFactureEditItemViewModel(T item, Strings.Enums.ResourceKeys pageTitleCreate, Strings.Enums.ResourceKeys pageTitleUpdate,
            string identifierFromAnotherModule = null)
            : base(item, (x) => x?.Identifiant, pageTitleCreate, pageTitleUpdate, (x) => ((Facture)x)?.Numero, identifierFromAnotherModule, null)
        {
            this.Identifiant = new Verifications.VerificationField<long>();
            this.Facture = new Verifications.VerificationField<long>();
            this.Numero = new Verifications.VerificationField<string>();
            this.Date_Facture = new Verifications.VerificationField<DateTime?>();
            this.Date_Echeance = new Verifications.VerificationField<DateTime?>();
            this.Total = new Verifications.VerificationField<double?>();
            this.Paye = new Verifications.VerificationField<bool>();
            this.Date_Paiement = new Verifications.VerificationField<DateTime?>();
            this.Adresse_Facturation = new Verifications.VerificationField<AdresseEditItemViewModel>();
            this.Devise = new Verifications.VerificationField<Vue_Devise_List>();
            this.Budget = new Verifications.VerificationField<Vue_Budget_List>();
            this.Total_TVA = new Verifications.VerificationField<double?>();
            this.Total_TTC = new Verifications.VerificationField<double?>();
            this.Total_Poid_Brut = new Verifications.VerificationField<double?>();
            this.Total_Poid_Net = new Verifications.VerificationField<double?>();
            this.Exporte_Sage = new Verifications.VerificationField<bool>();
            this.Commentaire = new Verifications.VerificationField<string>();
            // Valide_Compta is the only field built with a constructor argument (true). Every
            // other field uses the parameterless constructor.
            this.Valide_Compta = new Verifications.VerificationField<bool>(true);

            this.Recapitulatif_TVA = new BindingList<BaseFactureTvaRecapItem>();
            this.Reclamation = new Verifications.VerificationField<Vue_Reclamation_List>();
        }

        /// <summary>
        /// Adds no commands beyond those of the base class.
        /// </summary>
        protected override void InitializeMoreCommands()
        {
        }

        public override async Task Initialize_0_LoadListsAsync()
        {
            // The base lists are registered first, then this class adds its own load tasks.
            await base.Initialize_0_LoadListsAsync();

            AddLoadListTask(async () =>
            {
                List_Budget = (await DataAccessService.Current.BudgetDataStore.GetViewItemsAsync(false)).ToList();
            });
            AddLoadListTask(async () =>
            {
                List_Devise = (await DataAccessService.Current.DeviseDataStore.GetViewItemsAsync(false)).ToList();
            });
            AddLoadListTask(async () =>
            {
                List_Reclamation = (await DataAccessService.Current.ReclamationDataStore.GetViewItemsAsync(false)).ToList();
            });
            // Articles are sorted by Code_Article_Numeric before being cached for children.
            AddLoadListTask(async () => {
            forChildrenToOptimize_List_Articles = (await DataAccessService.Current.ArticleDataStore.GetLightItemsAsync()).OrderBy(x => x.Code_Article_Numeric).ToList(); });
            AddLoadListTask(async () => {
            forChildrenToOptimize_List_Taux_Tva = (await DataAccessService.Current.Taux_TVADataStore.GetViewItemsAsync(false)).ToList(); });
            AddLoadListTask(async () => {
            forChildrenToOptimize_ListPays = (await DataAccessService.Current.PaysDataStore.GetViewItemsAsync(false)).ToList(); });
            AddLoadListTask(async () => {
            forChildrenToOptimize_ListSousCatIndep = (await DataAccessService.Current.Sous_Categorie_IndependanteDataStore.GetViewItemsAsync(false)).ToList(); });
        }

        /// <summary>
        /// Stays null until its step 0 load task has run.
        /// </summary>
        protected List<Vue_Article_List_Light> forChildrenToOptimize_List_Articles { get; set; }
        /// <summary>
        /// Returns the cached list once it is loaded. Before that, it queries the store on each
        /// call without storing the result back and without sorting it. A null store result becomes
        /// an empty list.
        /// </summary>
        public async Task<List<Vue_Article_List_Light>> optimize_forChildrenToOptimize_List_Articles()
        {
            if (forChildrenToOptimize_List_Articles == null) {
                return (await DataAccessService.Current.ArticleDataStore.GetLightItemsAsync())?.ToList() ?? new List<Vue_Article_List_Light>(); }

            return forChildrenToOptimize_List_Articles;
        }

        protected List<Vue_Taux_TVA_List> forChildrenToOptimize_List_Taux_Tva { get; set; }
        /// <summary>
        /// Same pattern as the article accessor: returns the cached VAT rates if present, otherwise
        /// does a fresh uncached query, with null turned into an empty list.
        /// </summary>
        public async Task<List<Vue_Taux_TVA_List>> optimize_forChildrenToOptimize_List_Taux_Tva()
        {
            if (forChildrenToOptimize_List_Taux_Tva == null) {
                return (await DataAccessService.Current.Taux_TVADataStore.GetViewItemsAsync(false))?.ToList() ?? new List<Vue_Taux_TVA_List>(); }

            return forChildrenToOptimize_List_Taux_Tva;
        }

        public override async Task Initialize_1_FKAsync(T item)
        {
            await base.Initialize_1_FKAsync(item);

            // A null item, or a key with no match in List_Reclamation, leaves Reclamation.Value
            // null.
            this.Reclamation.Value = this.List_Reclamation.FirstOrDefault(x => x.Identifiant == item?.Reclamation);
            // A null item or a null address key makes the lookup use 0L. The store result is
            // wrapped in a new AdresseEditItemViewModel whatever it returns.
            this.Adresse_Facturation.Value = new AdresseEditItemViewModel(await DataAccessService.Current.AdresseDataStore.GetViewItemAsync(item?.Adresse_Facturation ?? 0L, false));
            // With no item or no stored currency, the entry flagged IsDefault is chosen. For
            // example, item.Devise = null picks the default currency, while item.Devise = 5 picks
            // the entry whose Identifiant is 5.
            this.Devise.Value = this.List_Devise.FirstOrDefault(x => item?.Devise == null ? x.IsDefault : (x.Identifiant == item?.Devise));
            this.Budget.Value = this.List_Budget.FirstOrDefault(x => x.Identifiant == item?.Budget);
        }

        public override async Task Initialize_2_NNAsync(T item)
        {
            await base.Initialize_2_NNAsync(item);
        }

        public override async Task Initialize_3_WhenAnyAsync(T item)
        {
            await base.Initialize_3_WhenAnyAsync(item);
        }

        public override async Task Initialize_4_FromEntitySpecifics_BeforeInitiateWhenAny(T item)
        {
            await base.Initialize_4_FromEntitySpecifics_BeforeInitiateWhenAny(item);
        }
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(T item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
            // item?.Exporte_Sage is a nullable bool, so comparing it to true turns a null item
            // into false.
            this.Exporte_Sage.Value = item?.Exporte_Sage == true;
        }

        public override async Task Initialize_5_VerificationRules(T item)
        {
            await base.Initialize_5_VerificationRules(item);

            // The invoice date must be set. Linking it to Date_Echeance ties the two date checks
            // together.
            this.Date_Facture.ResetVerificationRule(x => Verifications.DateTimePicker.NotEmpty(x));
            this.Date_Facture.AddTestAssocie(this.Date_Echeance);
            // The due date must be non-empty and pass AndSuperior against the current invoice
            // date. Date_Echeance is linked back to Date_Facture in the next line.
            this.Date_Echeance.ResetVerificationRule(x => Verifications.AndSuperior(Verifications.DateTimePicker.NotEmpty(x), x, this.Date_Facture.Value));
            this.Date_Echeance.AddTestAssocie(this.Date_Facture);
            this.Devise.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            // The address check passes the inverse of ValidatePropertiesAsync as the tuple's first
            // item, together with string.Empty as the message.
            this.Adresse_Facturation.ResetVerificationRule(async x => new Tuple<bool, string>(!await x.ValidatePropertiesAsync(), string.Empty));
        }

        /// <summary>
        /// Saves the billing address before the invoice itself. It must run before toAddOrUpdate is
        /// persisted, or a newly added address key would not be written into the invoice. Nothing
        /// happens when the address view model or its Identifiant is null.
        /// </summary>
        public async Task SaveBaseAsync()
        {
            if (this.Adresse_Facturation?.Value?.Identifiant != null)
            {
                Tuple<bool, long> result;
                // Identifiant 0 marks an address not yet stored, so it is added. Any other value
                // triggers an update.
                if (this.Adresse_Facturation.Value.Identifiant.Value == 0L)
                    result = await DataAccessService.Current.AdresseDataStore.AddEntityAsync(await this.Adresse_Facturation.Value.GetEntityToSaveAsync());
                else
                    result = await DataAccessService.Current.AdresseDataStore.UpdateEntityAsync(await this.Adresse_Facturation.Value.GetEntityToSaveAsync());
                // On success the returned id becomes the invoice's address key. For example,
                // AddEntityAsync returning (true, 42) sets Adresse_Facturation to 42, while
                // (false, x) keeps the previous key.
                toAddOrUpdate.Adresse_Facturation = result.Item1 ? result.Item2 : toAddOrUpdate.Adresse_Facturation;
            }
        }

        /// <summary>
        /// Has no post-save work in this class.
        /// </summary>
        public async Task AfterSaveItemAsync(long id)
        {
        }

        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(T item)
        {
            // Fetches the chat entries tied to this invoice.
            return await DataAccessService.Current.CHATDataStore.GetChatsOfFactureAsync(item);
        }
        /// <summary>
        /// Assigns the invoice id to a non-null chat's Facture key. It returns true even when chat
        /// is null.
        /// </summary>
        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            if (chat != null)
            {
                chat.Facture = identifier;
            }

            return true;
        }

        public override async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync(T item)
        {
            // Fetches the file entries linked to this invoice.
            return await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfFactureAsync(item);
        }
        /// <summary>
        /// Links the given FILE_LAPS record to the invoice by setting its Facture key to
        /// identifier.
        /// </summary>
        public override void SetForeignKeyFile_Laps(FILE_LAPS chat, long identifier)
        {
            chat.Facture = identifier;
        }

        public override async Task<IEnumerable<Vue_SUIVI_LAPS_List>> GetSuivi_LapsListAsync(T item)
        {
            // Fetches the follow-up entries linked to this invoice.
            return await DataAccessService.Current.SUIVI_LAPSDataStore.GetSUIVI_LAPSsOfFactureAsync(item);
        }
    }
}
