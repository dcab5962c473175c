/*
 * Edits a Gamme entity through four verification fields: identifier, label, English label and
 * tariff order. The base class gets selectors for the identifier and label plus the create and
 * update title keys. This class adds rules for the label and tariff order, and saves through the
 * gamme data store.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using ReactiveUI.Fody.Helpers;
using System;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class GammeEditItemViewModel : ObservableEditItemViewModel<Gamme>
    {
        public GammeEditItemViewModel(Gamme item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Gamme_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Gamme_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            Identifiant = new();
            Libelle = new();
            Libelle_En = new();
            Order_Tarif = new();
            EndConstructor();
        }

        #region [Rise Properties]

        [Reactive]
        public VerificationField<long> Identifiant { get; set; }

        [Reactive]
        public VerificationField<string> Libelle { get; set; }

        [Reactive]
        public VerificationField<string> Libelle_En { get; set; }

        [Reactive]
        public VerificationField<int> Order_Tarif { get; set; }

        #endregion

        public override async Task Initialize_5_VerificationRules(Gamme item)
        {
            // Completes at once; it only gives the async method something to await.
            await Task.Delay(0);

            // The label must be neither empty nor whitespace, and that result is chained into a
            // 255-character cap; Identifiant and Libelle_En get no rule here.
            Libelle.ResetVerificationRule((string x) => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255));
            Order_Tarif.ResetVerificationRule((int x) => Verifications.Int.NotEmpty(x));
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // Editing an existing entity updates it; otherwise the same toAddOrUpdate object is
            // added as new.
            if (IsEditing)
            {
                return await DataAccessService.Current.GammeDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            else
            {
                return await DataAccessService.Current.GammeDataStore.AddEntityAsync(toAddOrUpdate);
            }
        }
    }
}
