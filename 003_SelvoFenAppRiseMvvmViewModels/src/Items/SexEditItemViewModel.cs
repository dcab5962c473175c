/*
 * Edits one Sex record using the shared edit base, which gets the key selector, the create and
 * update title keys and the label selector. The identifier and label are held as verification
 * fields, and only the label gets a rule. SaveAsync sends toAddOrUpdate to the Sex data store,
 * choosing update or add from IsEditing.
 */
#region UsingDirectives

using System.Threading.Tasks;

using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;

using SelvoFen.Entities;

using ReactiveUI.Fody.Helpers;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using System;

#endregion

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class SexEditItemViewModel
        : ObservableEditItemViewModel<Sex>
    {
        public SexEditItemViewModel(Sex item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Sex_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Sex_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            // Fields are created before EndConstructor so they exist when it is called.
            Identifiant = new();
            Libelle = new();
            EndConstructor();
        }

        #region VariablesLocales


        #endregion

        #region Proprietes


        #region Proprietes_Donnees

        [Reactive]
        public VerificationField<long> Identifiant { get; set; }

        [Reactive]
        public VerificationField<string> Libelle { get; set; }

        #endregion

        #endregion

        #region Methodes

        public override async Task Initialize_5_VerificationRules(Sex item)
        {
            // The await completes at once, since the delay is zero.
            await Task.Delay(0);

            // Accepts a label that is not empty or whitespace, up to 255 characters.
            Libelle
                .ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255));
        }

        #region SaveAsync

        /// <summary>
        /// The store's bool and long tuple is returned unchanged, and IsEditing alone decides
        /// between UpdateEntityAsync and AddEntityAsync.
        /// </summary>
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // --> Edition
            if (IsEditing)
            {
                return await DataAccessService.Current.SexDataStore.UpdateEntityAsync(toAddOrUpdate);
            }

            // --> Ajout
            return await DataAccessService.Current.SexDataStore.AddEntityAsync(toAddOrUpdate);
        }

        #endregion

        #endregion
    }
}
