/*
 * Edits a Mode_Reglement record in a reactive view model. The constructor gives the base class the
 * item, a selector for its Identifiant, resource keys for the create and update titles, and a
 * selector for its Libelle. It then creates the five verification fields. Validation rules are
 * attached in Initialize_5_VerificationRules, and SaveAsync writes through the Mode_Reglement data
 * store.
 */
using System;
using System.Threading.Tasks;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI.Fody.Helpers;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Mode_ReglementEditItemViewModel : ObservableEditItemViewModel<Mode_Reglement>
    {
        public Mode_ReglementEditItemViewModel(Mode_Reglement item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Mode_Reglement_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Mode_Reglement_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            // Each field is instantiated before EndConstructor, so none is null by then.
            Identifiant = new();
            Libelle = new();
            Code = new();
            IsTraite = new();
            IsTraite_Accepte = new();
            EndConstructor();
        }

        public override async Task Initialize_5_VerificationRules(Mode_Reglement item)
        {
            // Delay(0) finishes at once and only gives the async method something to await.
            await Task.Delay(0);
            // Only Libelle and Code get rules here: a value such as "  " or a 256-character string
            // fails.
            Libelle.ResetVerificationRule(x => Verifications.String.NotEmptyOrWhitespace(x).AndMaxSize(x, 255));
            Code.ResetVerificationRule(x => Verifications.String.NotEmptyOrWhitespace(x).AndMaxSize(x, 255));
        }

        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<string> Libelle { get; set; }
        [Reactive] public VerificationField<string> Code { get; set; }
        [Reactive] public VerificationField<bool> IsTraite { get; set; }
        [Reactive] public VerificationField<bool> IsTraite_Accepte { get; set; }


        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // IsEditing picks an update of the existing entity; otherwise the entity is added.
            // Either way the data store's tuple is returned unchanged.
            if(IsEditing)
                return await DataAccessService.Current.Mode_ReglementDataStore.UpdateEntityAsync(toAddOrUpdate);
            else
                return await DataAccessService.Current.Mode_ReglementDataStore.AddEntityAsync(toAddOrUpdate);
        }
    }
}
