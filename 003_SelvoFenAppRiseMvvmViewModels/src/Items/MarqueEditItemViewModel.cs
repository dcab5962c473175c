/*
 * Edit view model for a Marque entity. The base class gets the identifier and label selectors, the
 * create and update title keys, and an optional identifier from another module. One verification
 * field is created per editable property before EndConstructor is called. A rule is put on
 * Libelle, and SaveAsync sends toAddOrUpdate to the Marque data store.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using System;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class MarqueEditItemViewModel : ObservableEditItemViewModel<Marque>
    {
        public MarqueEditItemViewModel(Marque item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Marque_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Marque_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            // All four fields are assigned before EndConstructor runs, so they already exist when
            // it is called.
            Identifiant = new();
            Libelle = new();
            Dispo_Tarif_Global = new();
            Marque_Sepal = new();
            EndConstructor();
        }

        [ReactiveUI.Fody.Helpers.Reactive] public VerificationField<long> Identifiant { get; set; }
        [ReactiveUI.Fody.Helpers.Reactive] public VerificationField<string> Libelle { get; set; }
        [ReactiveUI.Fody.Helpers.Reactive] public VerificationField<bool> Dispo_Tarif_Global { get; set; }
        [ReactiveUI.Fody.Helpers.Reactive] public VerificationField<bool> Marque_Sepal { get; set; }

        public override async Task Initialize_5_VerificationRules(Marque item)
        {
            // Task.Delay(0) completes at once; the Libelle rule joins the not-empty-or-whitespace
            // check with a 255 size limit.
            await Task.Delay(0);
            // Initialisation des règles de manière générale
            Libelle.ResetVerificationRule(
                (x) => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255)
                );
        }

        public override async Task<Tuple<Boolean, long>> SaveAsync()
        {
            // IsEditing picks between update and add, and the data store's tuple is returned
            // unchanged.
            if (IsEditing)
                return await DataAccessService.Current.MarqueDataStore.UpdateEntityAsync(toAddOrUpdate);
            else
                return await DataAccessService.Current.MarqueDataStore.AddEntityAsync(toAddOrUpdate);
        }
    }
}
