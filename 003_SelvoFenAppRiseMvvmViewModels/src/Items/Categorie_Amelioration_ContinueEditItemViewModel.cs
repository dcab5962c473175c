/*
 * Edits a category of continuous improvement records, whose only user-entered field is its label.
 * The base class runs the loading steps. This class adds the label rule and saves through the
 * category data store.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Strings.Enums;
using ReactiveUI.Fody.Helpers;
using System;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Edit screen of a category of continuous improvement records: its label only.
    /// </summary>
    public class Categorie_Amelioration_ContinueEditItemViewModel : ObservableEditItemViewModel<Categorie_Amelioration_Continue>
    {
        /// <summary>
        /// Identifiant is created alongside the label but gets no rule here.
        /// </summary>
        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<string> Libelle { get; set; }

        public Categorie_Amelioration_ContinueEditItemViewModel(Categorie_Amelioration_Continue item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, ResourceKeys.Categorie_Amelioration_Continue_Edit_Title_Create, ResourceKeys.Categorie_Amelioration_Continue_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            Identifiant = new();
            Libelle = new();
            EndConstructor();
        }

        public override async Task Initialize_5_VerificationRules(Categorie_Amelioration_Continue item)
        {
            await base.Initialize_5_VerificationRules(item);

            // The label must be non-blank and no longer than 255 characters.
            Libelle.ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255));
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // An edited category is updated and a new one is added. Either way, the store's
            // success flag and identifier are returned unchanged.
            if (IsEditing)
                return await DataAccessService.Current.Categorie_Amelioration_ContinueDataStore.UpdateEntityAsync(toAddOrUpdate);
            else
                return await DataAccessService.Current.Categorie_Amelioration_ContinueDataStore.AddEntityAsync(toAddOrUpdate);
        }
    }
}
