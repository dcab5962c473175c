/*
 * Edit form of an invoice generation run. The constructor creates the verification fields, with
 * both dates starting at today. Step 2 reads the invoices linked to the run into a BindingList,
 * and step 5 requires the end date to be on or after the start. SaveAsync updates the entity or
 * adds it depending on IsEditing. The chat overrides tie the form's discussion to this run: they
 * read its chats and set a new chat's foreign key to the run's identifier.
 */
using SelvoFen.App.Rise.Mvvm.Extensions;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings.Enums;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Edit screen of an invoice generation run: its period, step, report and flags, with the
    /// invoices and credit notes it produced (read from the store, not edited here).
    /// </summary>
    public class Generation_FacturesEditItemViewModel : ObservableEditItemViewModel<Generation_Factures>
    {
        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<DateTime> Date_Debut { get; set; }
        [Reactive] public VerificationField<DateTime> Date_Fin { get; set; }
        [Reactive] public VerificationField<int> Step { get; set; }
        [Reactive] public VerificationField<bool> Envoye_Sage { get; set; }
        [Reactive] public VerificationField<bool> Valide_Envoyer_Clients { get; set; }
        [Reactive] public VerificationField<string> Compte_Rendu { get; set; }

        /// <summary>
        /// Starts as an empty list so the grid has something to bind to before step 2 replaces it.
        /// </summary>
        [Reactive] public BindingList<Vue_Generation_Factures_Facture_List> Generation_Factures_Factures { get; set; } = new BindingList<Vue_Generation_Factures_Facture_List>();
        [Reactive] public Vue_Generation_Factures_Facture_List Generation_Factures_Factures_Selected { get; set; }

        /// <summary>
        /// The same plural resource key serves as both the create title and the update title.
        /// </summary>
        public Generation_FacturesEditItemViewModel(Generation_Factures item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, ResourceKeys.Generation_FacturesPluriel, ResourceKeys.Generation_FacturesPluriel, null, identifierFromAnotherModule)
        {
            Identifiant = new();
            Date_Debut = new(DateTime.Today);
            Date_Fin = new(DateTime.Today);
            Step = new();
            Envoye_Sage = new();
            Valide_Envoyer_Clients = new();
            Compte_Rendu = new();
            EndConstructor();
        }

        public override async Task Initialize_2_NNAsync(Generation_Factures item)
        {
            await base.Initialize_2_NNAsync(item);

            // A null answer from the store becomes an empty list, so the grid never receives null.
            Generation_Factures_Factures = ((await DataAccessService.Current.Generation_FacturesDataStore.GetGeneration_Factures_FactureAsync(item)) ?? new List<Vue_Generation_Factures_Facture_List>()).AsBindingList();
        }

        public override async Task Initialize_5_VerificationRules(Generation_Factures item)
        {
            await base.Initialize_5_VerificationRules(item);

            // Example: a start on the 1st with an end on the 31st passes; an end on the 30th of
            // the previous month fails.
            Date_Fin.ResetVerificationRule(x => Verifications.DateTimePicker.SuperiorOrEqual(x, Date_Debut.Value));
            // Because the rule reads Date_Debut.Value, it is attached to Date_Debut as an
            // associated test.
            Date_Debut.AddTestAssocie(Date_Fin);
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            if (IsEditing)
                return await DataAccessService.Current.Generation_FacturesDataStore.UpdateEntityAsync(toAddOrUpdate);
            else
                return await DataAccessService.Current.Generation_FacturesDataStore.AddEntityAsync(toAddOrUpdate);
        }

        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(Generation_Factures item)
        {
            return await DataAccessService.Current.CHATDataStore.GetChatsOfGeneration_FacturesAsync(item);
        }

        /// <summary>
        /// Returns true whether or not a chat was given; a null chat is simply left untouched.
        /// </summary>
        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            if (chat != null)
                chat.Generation_Factures = identifier;

            return true;
        }
    }
}
