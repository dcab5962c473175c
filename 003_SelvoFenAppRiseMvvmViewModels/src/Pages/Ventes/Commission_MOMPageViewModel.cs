/*
 * Lists commission entries and opens an edit view model to add, duplicate or edit one, with each
 * action gated by its Commission_MOM security key. The base class is told how to read a row's
 * Identifiant and how to fetch one view item by id. Add, duplicate and edit each return a
 * LazyViewModel whose factory builds Commission_MOMEditItemViewModel only when it is invoked.
 * Delete goes straight to the data store and returns its boolean result.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using SelvoFen.Entities_Lists;
using SelvoFen.Constants;
using SelvoFen.Strings.Enums;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.Helpers;
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.DataStores;
using SelvoFen.Entities;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Ventes
{
    public class Commission_MOMPageViewModel : CrudPageViewModel<Vue_Commission_MOM_List>
    {
        /// <summary>
        /// Gives the base class the key it uses to identify a list row.
        /// </summary>
        public override Func<Vue_Commission_MOM_List, long> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }

        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            // Fetches the full view item for an id from the commission store, returned as object
            // for the base class.
            return async x => await DataAccessService.Current.Commission_MOMDataStore.GetViewItemAsync(x);
        }

        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.Add_Commission_MOM;
        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.Edit_Commission_MOM;
        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.Delete_Commission_MOM;

        public Commission_MOMPageViewModel() : base(resourceKeyTitle: ResourceKeys.Settings_Fees)
        {
            // Runs once the base constructor has received the title key.
            this.EndConstructor();
        }

        protected override async Task<IEnumerable<Vue_Commission_MOM_List>> GetAllItemsAsync(CancellationToken cts)
        {
            return await DataAccessService.Current.Commission_MOMDataStore.GetViewItemsAsync();
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            var createItem = new Func<ObservableEditItemViewModel>(() =>
            {
                return new Commission_MOMEditItemViewModel();
            });

            // The factory is passed rather than its result, so the edit view model is created only
            // when the lazy value is requested.
            var lazy = new LazyViewModel<ObservableEditItemViewModel>(valueFactory: createItem, fromWeakBuffer: false);
            // Task.FromResult lets the method stay async even though it has nothing else to await.
            return await Task.FromResult(result: lazy);
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Commission_MOM_List item)
        {
            // A null item gives id 0, which is still sent to the store.
            var item_Recup = await DataAccessService.Current.Commission_MOMDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

            // The edit view model receives the clone, not the fetched item.
            var itemDuplicate = Cloner.Clone(itemToClone: item_Recup);

            var createItem = new Func<ObservableEditItemViewModel>(() =>
            {
                return new Commission_MOMEditItemViewModel(itemDuplicate);
            });

            var lazy = new LazyViewModel<ObservableEditItemViewModel>(valueFactory: createItem, fromWeakBuffer: false);
            return await Task.FromResult(result: lazy);
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Commission_MOM_List item)
        {
            var item_Recup = await DataAccessService.Current.Commission_MOMDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

            // The as cast gives null when the fetched object is not a Commission_MOM, and that
            // null reaches the edit view model's constructor.
            var itemUpdate = item_Recup as Commission_MOM;

            var createItem = new Func<ObservableEditItemViewModel>(() =>
            {
                return new Commission_MOMEditItemViewModel(itemUpdate);
            });

            var lazy = new LazyViewModel<ObservableEditItemViewModel>(valueFactory: createItem, fromWeakBuffer: false);

            return await Task.FromResult(result: lazy);
        }

        protected override async Task<bool?> DeleteAsync(Vue_Commission_MOM_List item)
        {
            // Unlike the other methods, this one reads item directly without a null check, so item
            // must not be null.
            bool success = await DataAccessService.Current.Commission_MOMDataStore.DeleteEntityAsync(item.Identifiant);

            return success;
        }
    }
}
