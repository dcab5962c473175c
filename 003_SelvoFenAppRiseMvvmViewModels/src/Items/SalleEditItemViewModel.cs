/*
 * Edits a Salle by wrapping its identifier and number in verification fields, checking the number
 * and saving through the Salle data store, which updates when IsEditing is set and adds otherwise.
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
    public class SalleEditItemViewModel : ObservableEditItemViewModel<Salle>
    {
        public SalleEditItemViewModel(Salle item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Salle_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Salle_Edit_Title_Update, x => x?.Numero, identifierFromAnotherModule)
        {
            Identifiant = new();
            Numero = new();
            EndConstructor();
        }

        [ReactiveUI.Fody.Helpers.Reactive]
        public VerificationField<long> Identifiant { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public VerificationField<string> Numero { get; set; }

        public override async Task Initialize_5_VerificationRules(Salle item)
        {
            await Task.Delay(0);

            // Numero must be a non-blank string of at most 3 characters. For example, "B12"
            // passes, while "B123" and "   " fail.
            Numero.ResetVerificationRule(x => { return Verifications.String.NotEmptyOrWhitespace(x).AndMaxSize(x, 3); });
        }


        public override async Task<System.Tuple<bool, long>> SaveAsync()
        {
            // IsEditing picks UpdateEntityAsync for an item being edited and AddEntityAsync for a
            // new one, and the store's (bool, long) tuple is returned unchanged.
            if (IsEditing)
                return await DataAccessService.Current.SalleDataStore.UpdateEntityAsync(toAddOrUpdate);
            else
                return await DataAccessService.Current.SalleDataStore.AddEntityAsync(toAddOrUpdate);
        }
    }
}
