/*
 * Edit view model for a Type_Ticket. The constructor gives the base class the item, selectors for
 * its Identifiant and Libelle, and the create and update title keys, then creates one verification
 * field per property. Three fields get rules, and saving sends the inherited toAddOrUpdate entity
 * to the ticket-type data store.
 */
using SelvoFen.Entities;
using ReactiveUI.Fody.Helpers;
using System;
using System.Threading.Tasks;

using V = SelvoFen.App.Rise.Mvvm.Verifications;
using SelvoFen.App.DataStores;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Type_TicketEditItemViewModel : ObservableEditItemViewModel<Type_Ticket>
    {
        public Type_TicketEditItemViewModel(Type_Ticket item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Type_Ticket_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Type_Ticket_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            // All fields are assigned before EndConstructor is called, so none is null when it
            // runs.
            Identifiant = new();
            Libelle = new();
            Delai_Reponse = new();
            IsSourcing = new();
            IsReservation = new();
            EndConstructor();
        }

        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<string> Libelle { get; set; }
        [Reactive] public VerificationField<int> Delai_Reponse { get; set; }
        [Reactive] public VerificationField<bool> IsSourcing { get; set; }
        [Reactive] public VerificationField<bool> IsReservation { get; set; }

        public override async Task Initialize_5_VerificationRules(Type_Ticket item)
        {
            // Task.Delay(0) returns an already completed task, so this method finishes
            // synchronously.
            await Task.Delay(0);

            // Libelle must hold non-whitespace text of at most 255 characters; Identifiant and
            // IsReservation get no rule here.
            Libelle.ResetVerificationRule(x => V.AndMaxSize(V.String.NotEmptyOrWhitespace(x), x, 255));
            Delai_Reponse.ResetVerificationRule(x => V.AndSuperiorOrEqual(V.Int.NotEmpty(x), x, 0));
            IsSourcing.ResetVerificationRule(x => V.Object.NotNull(x));
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // IsEditing picks update over add, and the data store's tuple is returned unchanged.
            return IsEditing
                   ? await DataAccessService.Current.Type_TicketDataStore.UpdateEntityAsync(toAddOrUpdate)
                   : await DataAccessService.Current.Type_TicketDataStore.AddEntityAsync(toAddOrUpdate);
        }
    }
}
