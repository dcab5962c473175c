/*
 * Edits a Type_Budget record, which only has a key and a label. The base constructor receives the
 * Identifiant and Libelle selectors and the create and update title keys, and then the two
 * verification fields are built. Libelle is validated, and SaveAsync picks the data-store call
 * from IsEditing.
 */
#region Imports directives

using System;


using System.Threading.Tasks;

using Splat;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;



using static SelvoFen.App.Rise.Mvvm.Verifications;

#endregion

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Type_BudgetEditItemViewModel : ObservableEditItemViewModel<Type_Budget>
    {
        /// <summary>
        /// With item left null, the selectors return null rather than throwing.
        /// </summary>
        public Type_BudgetEditItemViewModel(Type_Budget item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Type_Budget_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Type_Budget_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            // Both fields exist before EndConstructor runs, which keeps that call last.
            Identifiant = new();
            Libelle = new();
            EndConstructor();
        }

        #region Properties

        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<string> Libelle { get; set; }

        #endregion


        #region Methods

        /// <summary>
        /// Task.Delay(0) is already complete, so awaiting it does not defer the rule set below.
        /// </summary>
        public override async Task Initialize_5_VerificationRules(Type_Budget item)
        {
            //Init rules
            await Task.Delay(0);

            // Only Libelle is checked: it must not be blank and must stay within 255; Identifiant
            // is not validated.
            Libelle.ResetVerificationRule(x => Verifications.String.NotEmptyOrWhitespace(x).AndMaxSize(x, 255));
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // Update versus insert depends only on IsEditing, and the tuple comes straight from
            // Type_BudgetDataStore.
            if (IsEditing)
                return await DataAccessService.Current.Type_BudgetDataStore.UpdateEntityAsync(toAddOrUpdate);
            else
                return await DataAccessService.Current.Type_BudgetDataStore.AddEntityAsync(toAddOrUpdate);
        }

        #endregion
    }
}
