/*
 * Edits a ticket status whose fields are each wrapped in a VerificationField, so every field
 * carries its own check. The constructor creates all fields before EndConstructor runs. Load and
 * entity steps are overridden to do nothing, the verification step sets a rule on Libelle alone,
 * and SaveAsync sends toAddOrUpdate to the Statut_Ticket data store.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using System;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Statut_TicketEditItemViewModel : ObservableEditItemViewModel<Entities.Statut_Ticket>
    {
        /// <summary>
        /// The base receives Identifiant as the key selector, separate resource keys for the create
        /// and update titles, and Libelle as the display text.
        /// </summary>
        public Statut_TicketEditItemViewModel(Entities.Statut_Ticket item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Statut_Ticket_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Statut_Ticket_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            // Each field is created here, before EndConstructor, so none is null when it runs.
            Identifiant = new();
            Libelle = new();
            IsClos = new();
            IsEchec = new();
            IsAlerte_Repondeur = new();
            IsAlerte_Createur = new();
            EndConstructor();
        }

        #region Specifics

        [ReactiveUI.Fody.Helpers.Reactive]
        public Verifications.VerificationField<long> Identifiant { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public Verifications.VerificationField<string> Libelle { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public Verifications.VerificationField<bool> IsClos { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public Verifications.VerificationField<bool> IsEchec { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public Verifications.VerificationField<bool> IsAlerte_Repondeur { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public Verifications.VerificationField<bool> IsAlerte_Createur { get; set; }


        #endregion

        public override async Task Initialize_0_LoadListsAsync()
        {
            // Task.Delay(0) finishes at once, so this override replaces the base step with no
            // work.
            await Task.Delay(0);
        }


        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Entities.Statut_Ticket item)
        {
            await Task.Delay(0);
        }

        public override async Task Initialize_5_VerificationRules(Entities.Statut_Ticket item)
        {
            await Task.Delay(0);


            // Libelle is valid only when it is not empty or whitespace and is at most 255
            // characters long. A blank label or one with 256 characters fails.
            Libelle.ResetVerificationRule(x =>
            {
                return Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255);
            });
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // IsEditing chooses between updating the existing status and adding a new one.
            if (IsEditing)
                return await DataAccessService.Current.Statut_TicketDataStore.UpdateEntityAsync(toAddOrUpdate);
            else
                return await DataAccessService.Current.Statut_TicketDataStore.AddEntityAsync(toAddOrUpdate);
        }
    }
}
