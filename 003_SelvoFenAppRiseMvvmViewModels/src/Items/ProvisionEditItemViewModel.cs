/*
 * Edits an Abonnement. The constructor creates one verification field per editable value.
 * Initialize_0 queues a load of the accounting-account list, and Initialize_4 uses that list to
 * preselect the item's account. A subscription set up in Initialize_3 then copies the selected
 * account's Libelle and Numero_Compte into their fields whenever the selection changes.
 * Initialize_5 makes the account, amount and both dates required, and SaveAsync sends the entity
 * to the Abonnement data store, updating or adding it depending on IsEditing.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using NLog;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Vue = SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Class for EditViewModel of type ProvisionEdit
    /// </summary>
    public class ProvisionEditItemViewModel : ObservableEditItemViewModel<Abonnement>
    {
        /// <summary>
        /// The item may be null. The lambda gives the base class the item's key, which is null when
        /// there is no item, and the two resource keys supply the create and update titles.
        /// </summary>
        public ProvisionEditItemViewModel(Abonnement item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Abonnement_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Abonnement_Edit_Title_Update, null, identifierFromAnotherModule)
        {
            // Each field is created before EndConstructor so that the later steps, which set Value
            // or reset rules on these fields, never meet a null field.
            Identifiant = new();
            Numero_Compte = new();
            Montant = new();
            Libelle = new();
            IsProvision = new();
            Date_Application_Debut = new();
            Date_Application_Fin = new();
            Compte_Comptable = new();
            EndConstructor();
        }

        // <Dependancy_NavigationProviso_EditItemViewModelProperties_SpecificDependancyProperties>
        #region SpecificDependancyProperties

        /// <summary>
        /// Chats of Abonnement.
        /// </summary>
        /// <returns>IEnumerable of Vue_CHAT_List</returns>
        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(Abonnement item)
        {
            // Gets the chats linked to the given Abonnement from the CHAT data store.
            return await DataAccessService.Current.CHATDataStore.GetChatsOfAbonnementAsync(item);
        }

        /// <summary>
        /// Assign a foreign key to a CHAT.
        /// </summary>
        /// <returns>true</returns>
        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            // A null chat is skipped, yet the method still returns true.
            if (chat != null)
                chat.Abonnement = identifier;
            return true;
        }

        #endregion SpecificDependancyProperties
        // <Dependancy_NavigationProviso_EditItemViewModelProperties_SpecificDependancyProperties>

        #region Properties

        /// <summary>
        /// Identifiant
        /// </summary>
        [Reactive]
        public Verifications.VerificationField<long> Identifiant { get; set; }

        /// <summary>
        /// Numero_Compte
        /// </summary>
        [Reactive]
        public Verifications.VerificationField<string> Numero_Compte { get; set; }

        /// <summary>
        /// Montant
        /// </summary>
        [Reactive]
        public Verifications.VerificationField<double?> Montant { get; set; }

        /// <summary>
        /// Libelle
        /// </summary>
        [Reactive]
        public Verifications.VerificationField<string> Libelle { get; set; }

        /// <summary>
        /// IsProvision
        /// </summary>
        [Reactive]
        public Verifications.VerificationField<bool> IsProvision { get; set; }

        /// <summary>
        /// Date_Application_Debut
        /// </summary>
        [Reactive]
        public Verifications.VerificationField<DateTime> Date_Application_Debut { get; set; }

        /// <summary>
        /// Date_Application_Fin
        /// </summary>
        [Reactive]
        public Verifications.VerificationField<DateTime> Date_Application_Fin { get; set; }

        /// <summary>
        /// Compte_Comptable
        /// </summary>
        [Reactive]
        public Verifications.VerificationField<Vue_Compte_Comptable_List> Compte_Comptable { get; set; }

        /// <summary>
        /// List_Compte_Comptable
        /// </summary>
        [Reactive]
        public List<Vue_Compte_Comptable_List> List_Compte_Comptable { get; set; }


        #endregion Properties

        #region Initialisations

        /// <summary>
        /// Initialize_0_LoadListsAsync
        /// </summary>
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
            // The list load is registered as a task rather than awaited here, so
            // List_Compte_Comptable stays null until that task has run.
            AddLoadListTask(async () =>
            {
                List_Compte_Comptable = (await DataAccessService.Current.Compte_ComptableDataStore.GetViewItemsAsync()).ToList();
            });
        }

        /// <summary>
        /// Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Abonnement item)
        {
            // Matches the item's Compte_Comptable against the loaded list by Identifiant. A null
            // item or an id missing from the list yields null, which the NotNull rule later
            // rejects. The list must already be loaded, because FirstOrDefault throws on a null
            // list.
            Compte_Comptable.Value = List_Compte_Comptable.FirstOrDefault(cc => cc.Identifiant == item?.Compte_Comptable);
        }

        /// <summary>
        /// Initialize_3_WhenAnyAsync
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public override async Task Initialize_3_WhenAnyAsync(Abonnement item)
        {
            await base.Initialize_3_WhenAnyAsync(item);
            // Dependancy_Provisio
            this.WhenAnyValue(y => y.Compte_Comptable.Value).Subscribe(async y => {
                // WhenAnyValue also emits the current value when subscribed. Clearing the account
                // therefore sets both fields to null, and any manual edit of these two fields is
                // overwritten on the next account change.
                Libelle.Value = y?.Libelle;
                Numero_Compte.Value = y?.Numero_Compte;
            });
            // Dependancy_Provisio
        }

        /// <summary>
        /// Initialize_5_VerificationRules
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public override async Task Initialize_5_VerificationRules(Abonnement item)
        {
            await Task.Delay(0);
            // The account is required. Its rule checks the selected list entry, not the stored id.
            Compte_Comptable.ResetVerificationRule(async x => Vue.Object.NotNull(x));
            // Dependancy_Provisio
            Montant.ResetVerificationRule(x => Vue.Double.NotEmpty(x));
            // Both application dates must be filled in, and neither rule compares the start date
            // with the end date.
            Date_Application_Debut.ResetVerificationRule(x => Vue.DateTimePicker.NotEmpty(x));
            Date_Application_Fin.ResetVerificationRule(x => Vue.DateTimePicker.NotEmpty(x));
            // Dependancy_Provisio
        }

        /// <summary>
        /// Save Add or Update if nedded
        /// </summary>
        /// <returns></returns>
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // IsEditing decides between the two data-store calls, and either call returns the data
            // store's bool-and-long result as is.
            if (IsEditing)
            {
                return await DataAccessService.Current.AbonnementDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            else
            {
                return await DataAccessService.Current.AbonnementDataStore.AddEntityAsync(toAddOrUpdate);
            }
        }

        #endregion Initialisations
    }
}
