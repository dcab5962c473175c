/*
 * A view model for creating or updating an Incoterm. It holds a label, four nullable flags and a
 * non-nullable IsDDP flag as verification fields. The label gets a size-capped non-empty rule, and
 * each nullable flag must have a value. Saving goes through the Incoterm data store and picks
 * update or add from IsEditing.
 */
using ReactiveUI.Fody.Helpers;
using System;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.App.Services;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class IncotermEditItemViewModel : ObservableEditItemViewModel<Incoterm>
    {
        /// <summary>
        /// Libelle is the display selector passed to the base, alongside the null-safe Identifiant
        /// selector and the two title keys.
        /// </summary>
        public IncotermEditItemViewModel(Incoterm item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Incoterm_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Incoterm_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            Identifiant = new();
            Libelle = new();
            Droit_Douane = new();
            Fret_Maritime = new();
            Transport = new();
            Assurance = new();
            IsDDP = new();
            EndConstructor();
        }

        #region Properties

        [Reactive]
        public VerificationField<long> Identifiant { set; get; }

        [Reactive]
        public VerificationField<string> Libelle { set; get; }

        /// <summary>
        /// This flag is nullable, so a missing choice can be represented; the NotNull rule set
        /// below makes that state fail verification.
        /// </summary>
        [Reactive]
        public VerificationField<bool?> Droit_Douane { set; get; }

        [Reactive]
        public VerificationField<bool?> Fret_Maritime { set; get; }

        [Reactive]
        public VerificationField<bool?> Transport { set; get; }

        [Reactive]
        public VerificationField<bool?> Assurance { set; get; }

        /// <summary>
        /// This is a plain bool with no rule, so it always holds true or false and is never checked
        /// here.
        /// </summary>
        [Reactive]
        public VerificationField<bool> IsDDP { set; get; }


        #endregion
        #region Methodes

        public async override Task Initialize_5_VerificationRules(Incoterm item)
        {
            // Task.Delay(0) returns an already completed task, so the await continues at once and
            // only keeps the method asynchronous.
            await Task.Delay(0);
            // Libelle is composed from a not-empty-or-whitespace check and a size cap of 255.
            Libelle.ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255));
            // Each of the four nullable flags, Droit_Douane, Assurance, Fret_Maritime and
            // Transport, gets the same NotNull rule.
            Droit_Douane.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            Assurance.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            Fret_Maritime.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            Transport.ResetVerificationRule(x => Verifications.Object.NotNull(x));

        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // IsEditing chooses UpdateEntityAsync over AddEntityAsync, and either store tuple is
            // returned as is.
            if (IsEditing)
            {
                return await DataAccessService.Current.IncotermDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            else
            {
                return await DataAccessService.Current.IncotermDataStore.AddEntityAsync(toAddOrUpdate);
            }
        }
        #endregion
    }
}
