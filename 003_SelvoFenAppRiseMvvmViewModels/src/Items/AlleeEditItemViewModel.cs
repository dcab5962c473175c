/*
 * Edit view model for an Allee entity. The base class receives the item, an Identifiant selector,
 * the create and update title keys, a Numero selector and an optional identifier from another
 * module. The constructor builds both verification fields, rules are set when initialization
 * reaches step 5, and SaveAsync writes through the Allee data store.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using ReactiveUI.Fody.Helpers;
using Splat;
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// The view model for the Allee edit page
    /// </summary>
    public class AlleeEditItemViewModel : ObservableEditItemViewModel<Allee>
    {
        public AlleeEditItemViewModel(Allee item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Allee_Page_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Allee_Page_Edit_Title_Update, x => x?.Numero, identifierFromAnotherModule)
        {
            // Both fields are assigned before EndConstructor so they already exist when it runs.
            Identifiant = new();
            Numero = new();
            EndConstructor();
        }

        #region GETSET

        [Reactive]
        public VerificationField<long> Identifiant { get; set; }

        [Reactive]
        public VerificationField<string> Numero { get; set; }
        #endregion GETSET

        #region Initialization
        #region Reloading
        public override async Task Initialize_5_VerificationRules(Allee item)
        {
            // A zero delay lets this async override contain an await.
            await Task.Delay(0);

            //Numero
            Numero.ResetVerificationRule(x => x.NotEmptyOrWhitespace().AndMaxSize(x, 3));
        }
        /// <summary>
        /// IsEditing selects an update instead of an add, and the store's result tuple is returned
        /// unchanged.
        /// </summary>
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            if (IsEditing)
                return await Services.DataAccessService.Current.AlleeDataStore.UpdateEntityAsync(this.toAddOrUpdate);
            else
                return await Services.DataAccessService.Current.AlleeDataStore.AddEntityAsync(this.toAddOrUpdate);
        }
        #endregion Reloading
        #endregion Initialization
    }
}
