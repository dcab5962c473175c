/*
 * Edits one Service record. The base edit view model gets a key selector, the create and update
 * title resource keys and a label selector. This class supplies two verification fields, a label
 * rule and the save step. Initialize_5_VerificationRules sets the rule on Libelle. SaveAsync fills
 * toAddOrUpdate through SetPropertiesInEntity and then sends it to the Service data store,
 * updating when IsEditing is true and adding otherwise.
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
    public class ServiceEditItemViewModel
        : ObservableEditItemViewModel<Service>
    {
        public ServiceEditItemViewModel(Service item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Service_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Service_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            // Both fields are created before EndConstructor runs, so neither is null when it is
            // called.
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

        public override async Task Initialize_5_VerificationRules(Service item)
        {
            // Task.Delay(0) is already complete, so the method goes on at once; the await only
            // keeps the async signature.
            await Task.Delay(0);

            // Libelle passes only when it is not empty or whitespace and is at most 255 characters
            // long.
            Libelle
                .ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255));
        }

        #region SaveAsync

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // This runs before either store call, so toAddOrUpdate is prepared whichever branch
            // follows.
            SetPropertiesInEntity(this, toAddOrUpdate);

            // --> Edition
            if (IsEditing)
            {
                return await DataAccessService.Current.ServiceDataStore.UpdateEntityAsync(toAddOrUpdate);
            }

            // --> Ajout
            return await DataAccessService.Current.ServiceDataStore.AddEntityAsync(toAddOrUpdate);
        }

        #endregion

        #endregion
    }
}
