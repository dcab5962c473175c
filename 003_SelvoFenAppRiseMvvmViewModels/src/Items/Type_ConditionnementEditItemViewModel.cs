/*
 * Edits a Type_Conditionnement record that has a key, a label and a GDSN_EAL06 string. The
 * constructor forwards the key and label selectors and the two title keys to the base class, then
 * creates the three fields before EndConstructor. Validation covers only the label, and SaveAsync
 * sends toAddOrUpdate to Type_ConditionnementDataStore.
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
    public class Type_ConditionnementEditItemViewModel : ObservableEditItemViewModel<Type_Conditionnement>
    {
        /// <summary>
        /// Both parameters default to null, and the null-conditional selectors tolerate that.
        /// </summary>
        public Type_ConditionnementEditItemViewModel(Type_Conditionnement item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Type_Conditionnement_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Type_Conditionnement_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            Identifiant = new();
            Libelle = new();
            // GDSN_EAL06 is created with the other fields but, unlike Libelle, it receives no
            // verification rule.
            GDSN_EAL06 = new();
            EndConstructor();
        }

        #region Properties

        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<string> Libelle { get; set; }
        [Reactive] public VerificationField<string> GDSN_EAL06 { get; set; }

        #endregion


        #region Methods

        /// <summary>
        /// Awaiting a completed Task.Delay(0) satisfies async without yielding before the rule is
        /// set.
        /// </summary>
        public override async Task Initialize_5_VerificationRules(Type_Conditionnement item)
        {
            //Init rules
            await Task.Delay(0);

            // An empty or whitespace-only Libelle fails, as does one beyond the 255 limit.
            Libelle.ResetVerificationRule(x => Verifications.String.NotEmptyOrWhitespace(x).AndMaxSize(x, 255));
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // If IsEditing is true, UpdateEntityAsync is used; if not, AddEntityAsync. The result
            // tuple passes through unchanged.
            if (IsEditing)
                return await DataAccessService.Current.Type_ConditionnementDataStore.UpdateEntityAsync(toAddOrUpdate);
            else
                return await DataAccessService.Current.Type_ConditionnementDataStore.AddEntityAsync(toAddOrUpdate);
        }

        #endregion
    }
}
