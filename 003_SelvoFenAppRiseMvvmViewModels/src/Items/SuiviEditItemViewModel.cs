/*
 * Edits a Suivi record: each editable value is wrapped in a verification field, the user picker is
 * filled from the user data store, and the save goes to the Suivi data store. Loading runs in
 * stages. The stage that selects the record's user reads List_Utilisateur, so the list-loading
 * task must have finished first. Checks are set on each field before saving, and the save either
 * updates or adds depending on IsEditing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Reactive.Linq;
using System.Reactive.Subjects;

using System.Runtime.CompilerServices;
using System.Reactive.Disposables;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.Strings;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class SuiviEditItemViewModel : ObservableEditItemViewModel<Suivi>
    {
        /// <summary>
        /// The base receives a key selector that tolerates a null item, plus separate title
        /// resource keys for creating and updating.
        /// </summary>
        public SuiviEditItemViewModel(Suivi item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Suivi_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Suivi_Edit_Title_Update, null, identifierFromAnotherModule)
        {
            // Fields are built before EndConstructor runs so that they already exist when it is
            // called.
            Identifiant = new();
            ObjectBDD = new();
            IdentifiantObjectBDD = new();
            Date_Fin_Suivi = new();
            Utilisateur = new();
            EndConstructor();
        }

        [Reactive]
        public Verifications.VerificationField<long> Identifiant { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> ObjectBDD { get; set; }
        [Reactive]
        public Verifications.VerificationField<long?> IdentifiantObjectBDD { get; set; }
        [Reactive]
        public Verifications.VerificationField<DateTime?> Date_Fin_Suivi { get; set; }

        [Reactive] public Verifications.VerificationField<Vue_Utilisateur_List> Utilisateur { get; set; }
        [Reactive] public List<Vue_Utilisateur_List> List_Utilisateur { get; set; }

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // The user list is registered as a load task here rather than being awaited directly.
            AddLoadListTask(async () =>
            {
                List_Utilisateur = (await Services.DataAccessService.Current.UtilisateurDataStore.GetViewItemsAsync(false)).ToList();

            });
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Suivi item)
        {
            await Task.Delay(0);

            // If the item is null or no user matches, the value stays null, and the NotNull rule
            // then rejects it.
            Utilisateur.Value = List_Utilisateur.FirstOrDefault(x => x.Identifiant == item?.Utilisateur);
        }

        public override async Task Initialize_5_VerificationRules(Suivi item)
        {
            await Task.Delay(0);
            #region Rules
            // The text must be non-blank and at most 255 characters long.
            ObjectBDD.ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255));
            IdentifiantObjectBDD.ResetVerificationRule(x => Verifications.Long.NotEmpty(x));
            // DateTime.Today is read each time the rule runs, so a date of today passes and
            // yesterday fails.
            Date_Fin_Suivi.ResetVerificationRule(x => Verifications.AndSuperiorOrEqual(Verifications.DateTimePicker.NotEmpty(x), x, DateTime.Today));
            Utilisateur.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            #endregion

        }


        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // IsEditing decides whether the record is updated or added.
            if (IsEditing)
                return await Services.DataAccessService.Current.SuiviDataStore.UpdateEntityAsync(toAddOrUpdate);
            else
                return await Services.DataAccessService.Current.SuiviDataStore.AddEntityAsync(toAddOrUpdate);
        }
    }
}
