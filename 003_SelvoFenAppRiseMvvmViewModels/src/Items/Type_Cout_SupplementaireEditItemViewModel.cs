/*
 * Edits a Type_Cout_Supplementaire record: a key, a label and a Defaut_Tarif flag. The constructor
 * forwards the key and label selectors and the create and update title keys, builds the three
 * fields and then calls EndConstructor. Only the label is validated, and SaveAsync writes
 * toAddOrUpdate through Type_Cout_SupplementaireDataStore.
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
    public class Type_Cout_SupplementaireEditItemViewModel : ObservableEditItemViewModel<Type_Cout_Supplementaire>
    {
        /// <summary>
        /// Both constructor arguments are optional, and the null-conditional selectors handle a
        /// null item.
        /// </summary>
        public Type_Cout_SupplementaireEditItemViewModel(Type_Cout_Supplementaire item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Type_Cout_Supplementaire_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Type_Cout_Supplementaire_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            Identifiant = new();
            Libelle = new();
            // Defaut_Tarif is created alongside the other fields but gets no verification rule.
            Defaut_Tarif = new();
            EndConstructor();
        }

        #region Properties

        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<string> Libelle { get; set; }
        [Reactive] public VerificationField<bool> Defaut_Tarif { get; set; }

        #endregion


        #region Methods

        /// <summary>
        /// Awaiting the finished Task.Delay(0) keeps the method async without delaying the rule
        /// below.
        /// </summary>
        public override async Task Initialize_5_VerificationRules(Type_Cout_Supplementaire item)
        {
            //Init rules
            await Task.Delay(0);

            // For example, an empty Libelle fails NotEmptyOrWhitespace, while a valid one must
            // still stay within 255.
            Libelle.ResetVerificationRule(x => Verifications.String.NotEmptyOrWhitespace(x).AndMaxSize(x, 255));
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // When IsEditing is true, the existing entity is updated; when it is false, it is
            // added as new. Either way the tuple is returned directly.
            if (IsEditing)
                return await DataAccessService.Current.Type_Cout_SupplementaireDataStore.UpdateEntityAsync(toAddOrUpdate);
            else
                return await DataAccessService.Current.Type_Cout_SupplementaireDataStore.AddEntityAsync(toAddOrUpdate);
        }

        #endregion
    }
}
