/*
 * Edits a single Type_Remise record. The constructor gives the base class selectors for the
 * record's Identifiant and Libelle and the keys for the create and update titles, creates both
 * verification fields, then calls EndConstructor. Initialize_5_VerificationRules adds a rule to
 * Libelle only, and SaveAsync sends toAddOrUpdate to the data store, choosing update or add by
 * IsEditing.
 */
using SelvoFen.App.Services;
using SelvoFen.App.DataStores;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

using System;

using System.Threading.Tasks;
using System.Reactive.Linq;
using System.Windows;

using ReactiveUI.Fody.Helpers;
using ReactiveUI;

using static SelvoFen.App.Rise.Mvvm.Verifications;
using String = SelvoFen.App.Rise.Mvvm.Verifications.String;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Type_RemiseEditItemViewModel : ObservableEditItemViewModel<Type_Remise>
    {
        public Type_RemiseEditItemViewModel(Type_Remise item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Type_Remise_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Type_Remise_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            // Both fields are assigned before EndConstructor is called, so neither is null when
            // that call runs.
            Identifiant = new();
            Libelle = new();
            EndConstructor();
        }

        #region Commun

        [Reactive] public VerificationField<long> Identifiant { get; set; }

        #endregion Commun

        #region Item

        [Reactive] public VerificationField<string> Libelle { get; set; }

        #endregion Item

        #region Initialize ( Reset derived )

        public override async Task Initialize_5_VerificationRules(Type_Remise item)
        {
            // A zero delay completes at once; it only gives this async override something to
            // await.
            await Task.Delay(0);

            // Libelle fails when it is empty or whitespace, and the check is combined with a size
            // limit of 255.
            Libelle.ResetVerificationRule(x => Verifications.AndMaxSize(String.NotEmptyOrWhitespace(x), x, 255));
        }

        #endregion Initialize ( Reset derived )

        #region Save

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // An existing record is updated and a new one added; in both cases the store's tuple
            // is returned as it comes.
            if (IsEditing)
                return await DataAccessService.Current.Type_RemiseDataStore.UpdateEntityAsync(toAddOrUpdate);

            return await DataAccessService.Current.Type_RemiseDataStore.AddEntityAsync(toAddOrUpdate);
        }

        #endregion Save
    }
}
