/*
 * Drives the edit form for an Abonnement. The constructor creates one verification field per
 * edited value. The numbered Initialize overrides then load the accounting-account list, watch the
 * account selection, select the stored account and set the required-field rules. Picking an
 * account copies its Libelle and Numero_Compte into the form, so those two fields follow the
 * selection. SaveAsync sends the base class's toAddOrUpdate entity to the Abonnement data store,
 * updating or adding depending on IsEditing. The chat overrides link CHAT records to an Abonnement
 * through its identifier.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{    
    public class AbonnementEditItemViewModel : ObservableEditItemViewModel<Abonnement>
    {
        public AbonnementEditItemViewModel(Abonnement item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Abonnement_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Abonnement_Edit_Title_Update, null, identifierFromAnotherModule)
        {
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

        public override async Task<IEnumerable<Entities_Lists.Vue_CHAT_List>> GetChatListAsync(Abonnement item)
        {
            return await DataAccessService.Current.CHATDataStore.GetChatsOfAbonnementAsync(item);
        }

        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            // Returns true even when chat is null, in which case nothing is set.
            if (chat != null)
                chat.Abonnement = identifier;

            return true;
        }

        [Reactive]
        public VerificationField<long> Identifiant { get; set; }
        [Reactive]
        public VerificationField<string> Numero_Compte { get; set; }
        [Reactive]
        public VerificationField<double?> Montant { get; set; }
        [Reactive]
        public VerificationField<string> Libelle { get; set; }
        [Reactive]
        public VerificationField<bool> IsProvision { get; set; }
        [Reactive]
        public VerificationField<DateTime> Date_Application_Debut { get; set; }
        [Reactive]
        public VerificationField<DateTime> Date_Application_Fin { get; set; }
        [Reactive]
        public VerificationField<Entities_Lists.Vue_Compte_Comptable_List> Compte_Comptable { get; set; }
        /// <summary>
        /// Options for Compte_Comptable, filled only once the task queued in
        /// Initialize_0_LoadListsAsync has run.
        /// </summary>
        [Reactive]
        public List<Entities_Lists.Vue_Compte_Comptable_List> List_Compte_Comptable { get; set; }

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // The loader is queued through AddLoadListTask, not awaited here, so
            // List_Compte_Comptable is still unset when this method returns.
            AddLoadListTask(async () =>
            {
                List_Compte_Comptable = (await DataAccessService.Current.Compte_ComptableDataStore.GetViewItemsAsync()).ToList();
            });
        }

        public override async Task Initialize_3_WhenAnyAsync(Abonnement item)
        {
            await base.Initialize_3_WhenAnyAsync(item);

            // WhenAnyValue emits the current selection on subscribing and again on each change. A
            // null selection clears both Libelle and Numero_Compte.
            this.WhenAnyValue(y => y.Compte_Comptable.Value)
                .Subscribe(async y =>
                {
                    Libelle.Value = y?.Libelle;
                    Numero_Compte.Value = y?.Numero_Compte;
                });
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Abonnement item)
        {
            // Needs List_Compte_Comptable already loaded, or FirstOrDefault has no list to search.
            // If item.Compte_Comptable is 7, this picks the entry whose Identifiant is 7, and the
            // subscription above then fills Libelle and Numero_Compte. With no match the selection
            // stays null and the NotNull rule below fails.
            Compte_Comptable.Value = List_Compte_Comptable.FirstOrDefault(cc => cc.Identifiant == item?.Compte_Comptable);
        }

        public override async Task Initialize_5_VerificationRules(Abonnement item)
        {
            await Task.Delay(0);
            // Only Montant, the two dates and Compte_Comptable get rules; Libelle and
            // Numero_Compte are left unchecked.
            Montant.ResetVerificationRule(x => Verifications.Double.NotEmpty(x));
            Date_Application_Debut.ResetVerificationRule(x => DateTimePicker.NotEmpty(x));
            Date_Application_Fin.ResetVerificationRule(x => DateTimePicker.NotEmpty(x));
            Compte_Comptable.ResetVerificationRule(async x => Verifications.Object.NotNull(x));
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            Tuple<bool, long> res;

            // The data store's tuple is returned unchanged in both branches.
            if (IsEditing)
            {
                res = await DataAccessService.Current.AbonnementDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            else
            {
                res = await DataAccessService.Current.AbonnementDataStore.AddEntityAsync(toAddOrUpdate);
            }

            return res;
        }
    }
}
