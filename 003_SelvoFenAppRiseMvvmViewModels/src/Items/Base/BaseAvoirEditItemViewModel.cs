/*
 * Edit view model for an Avoir-derived entity: each editable property lives in a
 * VerificationField, lookup lists are loaded, the item's foreign-key ids are turned into entries
 * of those lists, verification rules are attached, and the billing address is saved. Initialize_4
 * reads the List_* properties, so they must already be filled by the tasks queued in
 * Initialize_0_LoadListsAsync. Otherwise FirstOrDefault gets a null source and throws. Chats, file
 * and follow-up rows are fetched per item through DataAccessService.Current. SaveBaseAsync writes
 * the address id into toAddOrUpdate, which this class uses but does not declare.
 */
using DynamicData.Binding;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings.Enums;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using Object = SelvoFen.App.Rise.Mvvm.Verifications.Object;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base
{
    /// <summary>
    /// T must derive from Avoir and have a parameterless constructor.
    /// </summary>
    public class BaseAvoirEditItemViewModel<T> : ObservableEditItemViewModel<T> where T : Avoir, new()
    {
        #region Chat
        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(T item)
        {
            return await DataAccessService.Current.CHATDataStore.GetChatsOfAvoirAsync(item);
        }

        /// <summary>
        /// A null chat is skipped, but the method still returns true.
        /// </summary>
        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            if (chat != null) chat.Avoir = identifier;
            return true;
        }
        #endregion


        #region File_Laps
        public override async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync(T item)
        {
            return await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfAvoirAsync(item);
        }

        /// <summary>
        /// There is no null check here, so a null entity throws NullReferenceException.
        /// </summary>
        public override void SetForeignKeyFile_Laps(FILE_LAPS chat, long identifier)
        {
            chat.Avoir = identifier;
        }
        #endregion


        #region Suivi_Laps
        public override async Task<IEnumerable<Vue_SUIVI_LAPS_List>> GetSuivi_LapsListAsync(T item)
        {
            return await DataAccessService.Current.SUIVI_LAPSDataStore.GetSUIVI_LAPSsOfAvoirAsync(item);
        }
        #endregion


        #region Properties
        /// <summary>
        /// Created empty in the constructor and never filled in this class.
        /// </summary>
        [Reactive] public BindingList<BaseFactureTvaRecapItem> Recapitulatif_TVA { get; set; }

        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<string> Numero { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Avoir { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Echeance { get; set; }
        [Reactive] public VerificationField<bool?> Accepte { get; set; }
        [Reactive] public VerificationField<bool> Valide_Compta { get; set; }
        [Reactive] public VerificationField<string> Commentaire { get; set; }
        [Reactive] public VerificationField<double?> Total { get; set; }
        [Reactive] public VerificationField<bool> Paye { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Paiement { get; set; }
        [Reactive] public VerificationField<bool?> Envoye { get; set; }
        [Reactive] public VerificationField<bool> Exporte_Sage { get; set; }
        [Reactive] public VerificationField<double?> Total_TVA { get; set; }
        [Reactive] public VerificationField<double?> Total_TTC { get; set; }
        [Reactive] public VerificationField<double?> Total_Poid_Net { get; set; }
        [Reactive] public VerificationField<double?> Total_Poid_Brut { get; set; }
        [Reactive] public VerificationField<Vue_Devise_List> Devise { get; set; }
        [Reactive] public VerificationField<Vue_Reclamation_List> Reclamation { get; set; }
        [Reactive] public VerificationField<Vue_Categorie_Avoir_List> Categorie_Avoir { get; set; }
        [Reactive] public VerificationField<Vue_Sous_Categorie_Avoir_List> Sous_Categorie_Avoir { get; set; }
        [Reactive] public VerificationField<AdresseEditItemViewModel> Adresse_Facturation { get; set; }



        /// <summary>
        /// These stay null until the load tasks from Initialize_0_LoadListsAsync have run.
        /// </summary>
        [Reactive] public List<Vue_Categorie_Avoir_List> List_Categorie_Avoir { get; set; }
        [Reactive] public List<Vue_Sous_Categorie_Avoir_List> List_Sous_Categorie_Avoir { get; set; }
        [Reactive] public List<Vue_Devise_List> List_Devise { get; set; }
        [Reactive] public List<Vue_Reclamation_List> List_Reclamation { get; set; }
        #endregion


        #region Constructors
        /// <summary>
        /// The base receives a selector for the item's Identifiant and one for its Numero, along
        /// with the create and update title keys.
        /// </summary>
        public BaseAvoirEditItemViewModel(T item, ResourceKeys pageTitleCreate, ResourceKeys pageTitleUpdate, string identifierFromAnotherModule = null)
              : base(item, x => x?.Identifiant, pageTitleCreate, pageTitleUpdate, x => (x as Avoir)?.Numero, identifierFromAnotherModule, null)
        {
            Identifiant = new VerificationField<long>();
            Numero = new VerificationField<string>();
            Date_Avoir = new VerificationField<DateTime?>();
            Accepte = new VerificationField<bool?>();
            Valide_Compta = new VerificationField<bool>();
            Commentaire = new VerificationField<string>();
            Total = new VerificationField<double?>();
            // Paye and Envoye start at false, while the other fields keep the default state of
            // VerificationField.
            Paye = new VerificationField<bool>(false);
            Date_Paiement = new VerificationField<DateTime?>();
            Date_Echeance = new VerificationField<DateTime?>();
            Envoye = new VerificationField<bool?>(false);
            Exporte_Sage = new VerificationField<bool>();
            Total_TVA = new VerificationField<double?>();
            Total_TTC = new VerificationField<double?>();
            Total_Poid_Brut = new VerificationField<double?>();
            Total_Poid_Net = new VerificationField<double?>();
            Categorie_Avoir = new VerificationField<Vue_Categorie_Avoir_List>();
            Sous_Categorie_Avoir = new VerificationField<Vue_Sous_Categorie_Avoir_List>();
            Adresse_Facturation = new VerificationField<AdresseEditItemViewModel>();
            Recapitulatif_TVA = new BindingList<BaseFactureTvaRecapItem>();
            Devise = new VerificationField<Vue_Devise_List>();
            Reclamation = new VerificationField<Vue_Reclamation_List>();
        }
        #endregion


        protected override void InitializeMoreCommands()
        {
        }

        /// <summary>
        /// Base lists are requested first, then four more loads are queued through AddLoadListTask,
        /// each with force: false, and each one replaces a whole List_* property.
        /// </summary>
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            AddLoadListTask(async () => {
                List_Categorie_Avoir = (await DataAccessService.Current.Categorie_AvoirDataStore.GetViewItemsAsync(force: false)).ToList();
            });
            AddLoadListTask(async () => {
                List_Reclamation = (await DataAccessService.Current.ReclamationDataStore.GetViewItemsAsync(force: false)).ToList();
            });
            AddLoadListTask(async () => {
                List_Sous_Categorie_Avoir = (await DataAccessService.Current.Sous_Categorie_AvoirDataStore.GetViewItemsAsync(force: false)).ToList();
            });
            AddLoadListTask(async () => {
                List_Devise = (await DataAccessService.Current.DeviseDataStore.GetViewItemsAsync(force: false)).ToList();
            });
        }

        
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(T item)
        {
            // Task.Delay(0) returns an already completed task, so nothing actually waits here.
            await Task.Delay(0);

            // Each lookup matches the item's stored id against Identifiant. If the id is not in
            // the list, or item is null, the field is set to null.
            Categorie_Avoir.Value = List_Categorie_Avoir.FirstOrDefault(x => x.Identifiant == item?.Categorie_Avoir);
            Reclamation.Value = List_Reclamation.FirstOrDefault(x => x.Identifiant == item?.Reclamation);
            Sous_Categorie_Avoir.Value = List_Sous_Categorie_Avoir.FirstOrDefault(x => x.Identifiant == item?.Sous_Categorie_Avoir);
            // With no item or no address, id 0 is requested, and the result is still wrapped in a
            // new AdresseEditItemViewModel.
            Devise.Value = List_Devise.FirstOrDefault(x => x.Identifiant == item?.Devise);

            //Adresse_Facturation
            Adresse_Facturation.Value = new AdresseEditItemViewModel(
                await DataAccessService.Current.AdresseDataStore.GetViewItemAsync(item?.Adresse_Facturation ?? 0)
            );

            // WhenAnyValue emits the current value at once, so the full sub-category list loaded
            // earlier is immediately replaced by the sub-categories of the current category (id 0
            // when none). After that, every category change reloads it. The already selected
            // Sous_Categorie_Avoir.Value is not cleared when the list changes.
            this.WhenAnyValue(x => x.Categorie_Avoir.Value).Subscribe(async x => {
                List_Sous_Categorie_Avoir = (await DataAccessService.Current.Sous_Categorie_AvoirDataStore.GetItemsOfCategorieAsync(x?.Identifiant ?? 0)).ToList();
            });
        }

        public override async Task Initialize_5_VerificationRules(T item)
        {
            await Task.Delay(0);

            // The address rule awaits the nested view model's ValidatePropertiesAsync, negates the
            // result, and pairs it with an empty message.
            Adresse_Facturation.ResetVerificationRule(async (x) => new Tuple<bool, string>(!await x.ValidatePropertiesAsync(), string.Empty));

            // Each ResetVerificationRule call replaces the field's rule instead of adding to it.
            Date_Avoir.ResetVerificationRule(x => DateTimePicker.NotEmpty(x));
            // The due-date rule reads Date_Avoir.Value, so the two dates are registered with each
            // other through AddTestAssocie in both directions.
            Date_Avoir.AddTestAssocie(Date_Echeance);
            // AndSuperior combines the non-empty check with a comparison of the due date against
            // Date_Avoir.Value.
            Date_Echeance.ResetVerificationRule(x => Verifications.AndSuperior(DateTimePicker.NotEmpty(x), x, Date_Avoir.Value));
            Date_Echeance.AddTestAssocie(Date_Avoir);

            // Category and currency are required. Sous_Categorie_Avoir and Reclamation get no rule
            // here.
            Categorie_Avoir.ResetVerificationRule(x => Object.NotNull(x));
            Devise.ResetVerificationRule(x => Object.NotNull(x)); 
        }


        #region Save
        /// <summary>
        /// Saves only the billing address. Any other saving is left to the caller.
        /// </summary>
        public async Task SaveBaseAsync()
        {
            await Task.Delay(0);

            // When the address view model or its Identifiant is null, nothing is saved and
            // toAddOrUpdate keeps its current address id.
            if (Adresse_Facturation?.Value?.Identifiant != null)
            {
                // An Identifiant of 0 means a new address, so it is added; any other value is
                // updated. For example, if a new address at 0 is added and the result is (true,
                // 57), toAddOrUpdate.Adresse_Facturation becomes 57. If Item1 is false, the
                // previous id is kept.
                var res = Adresse_Facturation.Value.Identifiant.Value == 0
                    ? await DataAccessService.Current.AdresseDataStore.AddEntityAsync(await Adresse_Facturation.Value.GetEntityToSaveAsync())
                    : await DataAccessService.Current.AdresseDataStore.UpdateEntityAsync(await Adresse_Facturation.Value.GetEntityToSaveAsync());
                toAddOrUpdate.Adresse_Facturation = res.Item1 ? res.Item2 : toAddOrUpdate.Adresse_Facturation;
            }
        }

        /// <summary>
        /// Currently a no-op that completes synchronously. The id parameter is ignored.
        /// </summary>
        public async Task AfterSaveItemAsync(long id)
        {
            //Nothing for now
            await Task.Delay(0);
        }
        #endregion
    }
}
