/*
 * Edits a Type_Contrat record with just a key and a label. The base constructor receives the
 * Identifiant and Libelle selectors and the title keys for create and update, and then the two
 * fields are created. Libelle gets a rule, and SaveAsync picks update or add from IsEditing.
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
    public class Type_ContratEditItemViewModel : ObservableEditItemViewModel<Type_Contrat>
    {
        /// <summary>
        /// The selectors use x?. so that a null item yields a null key and label.
        /// </summary>
        public Type_ContratEditItemViewModel(Type_Contrat item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Type_Contrat_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Type_Contrat_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            // Both fields are assigned before EndConstructor, which runs last.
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
        /// Task.Delay(0) is a completed task, so this await does not postpone the rule setting.
        /// </summary>
        public override async Task Initialize_5_VerificationRules(Type_Contrat item)
        {
            //Init rules
            await Task.Delay(0);

            // Libelle must not be empty or whitespace and must fit within 255; the key has no
            // rule.
            Libelle.ResetVerificationRule(x => Verifications.String.NotEmptyOrWhitespace(x).AndMaxSize(x, 255));
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // The data store's (bool, long) result is returned without change, whichever branch
            // runs.
            if (IsEditing)
                return await DataAccessService.Current.Type_ContratDataStore.UpdateEntityAsync(toAddOrUpdate);
            else
                return await DataAccessService.Current.Type_ContratDataStore.AddEntityAsync(toAddOrUpdate);
        }

        #endregion
    }
}
