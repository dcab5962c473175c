/*
 * Edits a Secteur by holding its identifier, label, Tarif flag and four Is… flags in verification
 * fields. Only the label gets a rule, and the item is saved through the Secteur data store, by
 * update when IsEditing is set and by add otherwise.
 */
using static SelvoFen.App.Rise.Mvvm.Verifications;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities;
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using System;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class SecteurEditItemViewModel : ObservableEditItemViewModel<Secteur>
    {
        public SecteurEditItemViewModel(Secteur item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Secteur_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Secteur_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            Identifiant = new();
            Libelle = new();
            // Initialize_5_VerificationRules sets no rule on Tarif or the four Is… fields.
            Tarif = new();
            IsRHD = new();
            IsIndustrie = new();
            IsTransport = new();
            IsFournisseur = new();
            EndConstructor();
        }

        [ReactiveUI.Fody.Helpers.Reactive]
        public VerificationField<long> Identifiant { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public VerificationField<string> Libelle { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public VerificationField<bool> Tarif { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public VerificationField<bool> IsRHD { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public VerificationField<bool> IsIndustrie { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public VerificationField<bool> IsTransport { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public VerificationField<bool> IsFournisseur { get; set; }

        public override async Task Initialize_5_VerificationRules(Secteur item)
        {
            // Task.Delay(0) returns an already completed task, so the await does not yield and the
            // rule setup runs synchronously.
            await Task.Delay(0);

            // Libelle must be non-blank and at most 255 characters long.
            Libelle.ResetVerificationRule(x => { return Verifications.String.NotEmptyOrWhitespace(x).AndMaxSize(x, 255); });
        }


        public override async Task<System.Tuple<bool, long>> SaveAsync()
        {
            // Update is used for an item being edited and add for a new one, and the store's
            // (bool, long) result is passed back as is.
            if (IsEditing)
                return await DataAccessService.Current.SecteurDataStore.UpdateEntityAsync(toAddOrUpdate);
            else
                return await DataAccessService.Current.SecteurDataStore.AddEntityAsync(toAddOrUpdate);
        }
    }
}
