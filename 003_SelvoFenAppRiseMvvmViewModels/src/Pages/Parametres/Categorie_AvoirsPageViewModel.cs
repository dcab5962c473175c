/*
 * Runs the Categorie_Avoir list page by filling in the hooks of the generic CrudPageViewModel base
 * for Vue_Categorie_Avoir_List rows. Reads, edits and deletes go through Categorie_AvoirDataStore,
 * reached via DataAccessService.Current. The deletion check instead counts linked records in
 * AvoirDataStore. Add, Edit and Duplicate each return a LazyViewModel whose factory builds a
 * Categorie_AvoirEditItemViewModel only when it is invoked. For Edit and Duplicate, the row data
 * is fetched before that factory exists.
 */
using Entities = SelvoFen.Entities;
using MVVM_Main = SelvoFen.App.Rise.Mvvm.ViewModels.CrudPageViewModel<SelvoFen.Entities_Lists.Vue_Categorie_Avoir_List>;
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
    public class Categorie_AvoirsPageViewModel : MVVM_Main
    {
        /// <summary>
        /// Rows are keyed by Identifiant, the same long that the datastore lookups in this class
        /// take.
        /// </summary>
        public override Func<EL.Vue_Categorie_Avoir_List, long> FuncToGetIdentifier() => x => x.Identifiant;
        /// <summary>
        /// Gives the base a way to load one row by id: it passes false as the datastore's second
        /// argument and hands the row back typed as object.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async x => await Services.DataAccessService.Current.Categorie_AvoirDataStore.GetViewItemAsync(x, false);
        public override Constants.SecurityKeys? GetSecurityKey_Add()
        {
            return Constants.SecurityKeys.Categorie_AvoirList_Add;
        }
        public override Constants.SecurityKeys? GetSecurityKey_Edit()
        {
            return Constants.SecurityKeys.Categorie_AvoirList_Update;
        }
        public override Constants.SecurityKeys? GetSecurityKey_Delete()
        {
            return Constants.SecurityKeys.Categorie_AvoirList_Delete;

        }

        /// <summary>
        /// The resource key goes to the base constructor, and EndConstructor is the last step once
        /// the base has run.
        /// </summary>
        public Categorie_AvoirsPageViewModel() : base(Resources_Strings.Enums.ResourceKeys.Categorie_Avoir)
        {
            EndConstructor();
        }

        /// <summary>
        /// The cancellation token is not passed to the datastore, so the full fetch is not stopped
        /// by it.
        /// </summary>
        protected override async Task<IEnumerable<EL.Vue_Categorie_Avoir_List>> GetAllItemsAsync(CancellationToken cts) =>
            await Services.DataAccessService.Current.Categorie_AvoirDataStore.GetViewItemsAsync();

        /// <summary>
        /// Makes no datastore call: the edit view model receives null and is only created when the
        /// lazy factory runs.
        /// </summary>
        protected override async Task<Base.LazyViewModel<ObservableEditItemViewModel>> AddAsync() =>
            await Task.FromResult(new Base.LazyViewModel<ObservableEditItemViewModel>(() => new MVVM_Items.Categorie_AvoirEditItemViewModel(null) as ObservableEditItemViewModel, false));

        protected override async Task<Base.LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(EL.Vue_Categorie_Avoir_List item)
        {
            // A null item falls back to id 0. The stored row is reloaded rather than taken from
            // the list, then passed through Cloner.Clone with null as the second argument before
            // the edit view model receives it.
            var itemForDuplicate = await Services.DataAccessService.Current.Categorie_AvoirDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            var itemDuplicate = Helpers.Cloner.Clone<EL.Vue_Categorie_Avoir_List>(itemForDuplicate, null);
            return await Task.FromResult(new Base.LazyViewModel<ObservableEditItemViewModel>(() =>
            {
                return new MVVM_Items.Categorie_AvoirEditItemViewModel(itemDuplicate);
            }, false));
        }
        protected override async Task<Base.LazyViewModel<ObservableEditItemViewModel>> EditAsync(EL.Vue_Categorie_Avoir_List item)
        {
            // The row is reloaded now, but its edit view model is built only when the lazy factory
            // is invoked.
            var itemUpdate = await Services.DataAccessService.Current.Categorie_AvoirDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            return await Task.FromResult(new Base.LazyViewModel<ObservableEditItemViewModel>(() =>
            {
                return new MVVM_Items.Categorie_AvoirEditItemViewModel(itemUpdate);
            }, false));
        }
        protected override async Task<bool?> DeleteAsync(EL.Vue_Categorie_Avoir_List item)
        {
            // The item is dereferenced without a null check, so callers must pass a row here. The
            // datastore's bool? result is returned as is.
            var result = await Services.DataAccessService.Current.Categorie_AvoirDataStore.DeleteEntityAsync(item.Identifiant);
            return result;
        }
        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, EL.Vue_Categorie_Avoir_List item)
        {
            // Counts avoir contents in this category under a display label, and a null result
            // counts as 0: for example, 4 linked contents store the value 4. Dictionary.Add throws
            // if the label is already in the incoming dictionary.
            listAssociations.Add("Contenu(s) d'avoir(s)", (await Services.DataAccessService.Current.AvoirDataStore.GetItemsOfCategorie_AvoirsAsync(item))?.Count() ?? 0);
            return listAssociations;
        }
    }
}
