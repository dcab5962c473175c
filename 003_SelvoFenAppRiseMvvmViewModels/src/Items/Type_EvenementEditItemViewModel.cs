/*
 * Edits a Type_Evenement record holding a key, a label and an AlExterieur flag. The base
 * constructor gets the Identifiant and Libelle selectors and the two title resource keys, then the
 * three fields are created ahead of EndConstructor. The label is the only validated field, and
 * SaveAsync uses IsEditing to choose between updating and adding in Type_EvenementDataStore.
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
    public class Type_EvenementEditItemViewModel : ObservableEditItemViewModel<Type_Evenement>
    {
        /// <summary>
        /// A null item is accepted; the x?. selectors then produce null.
        /// </summary>
        public Type_EvenementEditItemViewModel(Type_Evenement item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Type_Evenement_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Type_Evenement_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            Identifiant = new();
            Libelle = new();
            // AlExterieur is created with the other fields but has no rule attached.
            AlExterieur = new();
            EndConstructor();
        }

        #region Properties

        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<string> Libelle { get; set; }
        [Reactive] public VerificationField<bool> AlExterieur { get; set; }

        #endregion


        #region Methods

        /// <summary>
        /// The awaited Task.Delay(0) is already complete, so the rule is set synchronously.
        /// </summary>
        public override async Task Initialize_5_VerificationRules(Type_Evenement item)
        {
            //Init rules
            await Task.Delay(0);

            // Libelle must not be blank or whitespace and must not exceed the 255 limit.
            Libelle.ResetVerificationRule(x => Verifications.String.NotEmptyOrWhitespace(x).AndMaxSize(x, 255));
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // IsEditing chooses UpdateEntityAsync or AddEntityAsync, and the store's tuple is
            // passed back as is.
            if (IsEditing)
                return await DataAccessService.Current.Type_EvenementDataStore.UpdateEntityAsync(toAddOrUpdate);
            else
                return await DataAccessService.Current.Type_EvenementDataStore.AddEntityAsync(toAddOrUpdate);
        }

        #endregion
    }
}
