/*
 * Runs the Delai_Reglement list page by filling in the CrudPageViewModel hooks for
 * Vue_Delai_Reglement_List rows. Reads, writes and the deletion check all go through
 * Delai_ReglementDataStore on DataAccessService.Current. Unlike a keyed base call, the constructor
 * uses the parameterless base and sets PageTitle itself from a translated resource. Add, Edit and
 * Duplicate return LazyViewModel wrappers whose factories create a
 * Delai_ReglementEditItemViewModel on demand. Edit and Duplicate load the row first, and Delete is
 * preceded by counting linked clients and suppliers.
 */
using Entities = SelvoFen.Entities;
using MVVM_Main = SelvoFen.App.Rise.Mvvm.ViewModels.CrudPageViewModel<SelvoFen.Entities_Lists.Vue_Delai_Reglement_List>;
using Constants = SelvoFen.Constants;
using DataStore = SelvoFen.App.DataStores;
using EL = SelvoFen.Entities_Lists;
using Helpers = SelvoFen.Helpers;
using MVVM_Items = SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using Resources_Strings = SelvoFen.Strings;
using Services = SelvoFen.App.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
    using Constants = SelvoFen.Constants;
    using Helpers = SelvoFen.Helpers;
    public class Delais_ReglementPageViewModel : MVVM_Main
    {
        /// <summary>
        /// Rows are identified by Identifiant, the long key each datastore call in this class uses.
        /// </summary>
        public override Func<EL.Vue_Delai_Reglement_List, long> FuncToGetIdentifier() => x => x.Identifiant;
        /// <summary>
        /// Lets the base load one row by id; false is passed as the datastore's second argument and
        /// the result is returned as object.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async x => await Services.DataAccessService.Current.Delai_ReglementDataStore.GetViewItemAsync(x, false);
        public override Constants.SecurityKeys? GetSecurityKey_Add()
        {
            return Constants.SecurityKeys.Delai_ReglementList_Add;
        }
        public override Constants.SecurityKeys? GetSecurityKey_Edit()
        {
            return Constants.SecurityKeys.Delai_ReglementList_Update;
        }
        public override Constants.SecurityKeys? GetSecurityKey_Delete()
        {
            return Constants.SecurityKeys.Delai_ReglementList_Delete;

        }

        /// <summary>
        /// No resource key is given to the base here; the title is set in the body instead.
        /// </summary>
        public Delais_ReglementPageViewModel() : base()
        {
            // PageTitle is assigned before EndConstructor so the title is in place when
            // construction completes.
            PageTitle = Resources_Strings.Helpers.Translation.GetTranslation(Resources_Strings.Enums.ResourceKeys.Delai_Reglement);
            EndConstructor();
        }

        /// <summary>
        /// The cancellation token is not forwarded; all rows are fetched regardless of it.
        /// </summary>
        protected override async Task<IEnumerable<EL.Vue_Delai_Reglement_List>> GetAllItemsAsync(CancellationToken cts) =>
            await Services.DataAccessService.Current.Delai_ReglementDataStore.GetViewItemsAsync();

        /// <summary>
        /// A blank edit starts from null, and the view model is constructed only when the lazy
        /// factory runs.
        /// </summary>
        protected override async Task<Base.LazyViewModel<ObservableEditItemViewModel>> AddAsync() =>
            await Task.FromResult(new Base.LazyViewModel<ObservableEditItemViewModel>(() => new MVVM_Items.Delai_ReglementEditItemViewModel(null) as ObservableEditItemViewModel, false));

        protected override async Task<Base.LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(EL.Vue_Delai_Reglement_List item)
        {
            // A null item makes the lookup use id 0. The loaded row goes through Cloner.Clone with
            // null as the second argument, and the result feeds the edit view model.
            var itemForDuplicate = await Services.DataAccessService.Current.Delai_ReglementDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            var itemDuplicate = Helpers.Cloner.Clone<EL.Vue_Delai_Reglement_List>(itemForDuplicate, null);
            return await Task.FromResult(new Base.LazyViewModel<ObservableEditItemViewModel>(() =>
            {
                return new MVVM_Items.Delai_ReglementEditItemViewModel(itemDuplicate);
            }, false));
        }
        protected override async Task<Base.LazyViewModel<ObservableEditItemViewModel>> EditAsync(EL.Vue_Delai_Reglement_List item)
        {
            // Fetches the stored row up front; the edit view model that receives it is built only
            // when the lazy factory is invoked.
            var itemUpdate = await Services.DataAccessService.Current.Delai_ReglementDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            return await Task.FromResult(new Base.LazyViewModel<ObservableEditItemViewModel>(() =>
            {
                return new MVVM_Items.Delai_ReglementEditItemViewModel(itemUpdate);
            }, false));
        }
        protected override async Task<bool?> DeleteAsync(EL.Vue_Delai_Reglement_List item)
        {
            // Identifiant is read directly, so item must be non-null. The datastore's bool? is
            // returned unchanged.
            var result = await Services.DataAccessService.Current.Delai_ReglementDataStore.DeleteEntityAsync(item.Identifiant);
            return result;
        }

        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, EL.Vue_Delai_Reglement_List item)
        {
            // Adds the number of linked clients, with a null result counted as 0. Dictionary.Add
            // throws if this label is already present.
            listAssociations.Add("Client(s)", (await Services.DataAccessService.Current.Delai_ReglementDataStore.GetClientsAsync(item))?.Count() ?? 0);
            // Same for suppliers: 3 linked suppliers and no clients yield entries of 0 and 3, and
            // the base receives the same dictionary back.
            listAssociations.Add("Fournisseur(s)", (await Services.DataAccessService.Current.Delai_ReglementDataStore.GetFournisseursAsync(item))?.Count() ?? 0);
            return listAssociations;
        }
    }
}
