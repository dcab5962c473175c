/*
 * Drives the CRUD page for client types by sending each operation from the CrudPageViewModel base
 * to Type_ClientDataStore on DataAccessService.Current. The list holds Vue_Type_Client_List rows.
 * Add, duplicate and edit return a LazyViewModel whose factory builds a
 * Type_ClientEditItemViewModel, either empty or filled from a row fetched again by its
 * Identifiant. The deletion check adds no association counts.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings;
using SelvoFen.Strings.Enums;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
    public class Types_ClientPageViewModel : CrudPageViewModel<Vue_Type_Client_List>
    {
        /// <summary>
        /// Identifiant is the key used for fetches and deletes of a row.
        /// </summary>
        public override Func<Vue_Type_Client_List, long> FuncToGetIdentifier() => x => x.Identifiant;

        /// <summary>
        /// Loads one full item by its identifier and returns it as object for the base.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async x => await DataAccessService.Current.Type_ClientDataStore.GetViewItemAsync(x);

        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.Type_Client_Add;

        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.Type_Client_Edit;

        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.Type_Client_Delete;

        public Types_ClientPageViewModel()
            : base(
                  resourceKeyTitle: ResourceKeys.Type_Client_key)
        {
            // Called once the base constructor has taken ResourceKeys.Type_Client_key as the
            // title.
            EndConstructor();
        }

        protected override async Task<IEnumerable<Vue_Type_Client_List>> GetAllItemsAsync(System.Threading.CancellationToken cts)
        {
            var temp = await DataAccessService.Current.Type_ClientDataStore.GetViewItemsAsync();

            return temp;
        }

        protected async override Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // Only a factory is wrapped here; the edit view model is created later by
            // LazyViewModel, not in this method.
            var temp = await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_ClientEditItemViewModel()));

            return temp;
        }

        protected async override Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Type_Client_List item)
        {
            // A null item is looked up as identifier 0. The row is fetched again from the store
            // and passed through Cloner.Clone before it seeds the new edit view model.
            var itemDuplicate = Cloner.Clone(await DataAccessService.Current.Type_ClientDataStore.GetViewItemAsync(item?.Identifiant ?? 0));

            var temp = await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_ClientEditItemViewModel(itemDuplicate)));

            return temp;
        }

        protected async override Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Type_Client_List item)
        {
            // The fetched item goes to the edit view model without being passed through Cloner.
            var itemUpdate = await DataAccessService.Current.Type_ClientDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

            var temp = await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_ClientEditItemViewModel(itemUpdate)));

            return temp;
        }

        protected async override Task<bool?> DeleteAsync(Vue_Type_Client_List item)
        {
            // The row's Identifiant is passed straight to the store, and its bool? result is
            // returned as is.
            var temp = await DataAccessService.Current.Type_ClientDataStore.DeleteEntityAsync(item.Identifiant);

            return temp;
        }

        protected async override Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int>? listAssociations, Vue_Type_Client_List item)
        {
            // Returns the received dictionary untouched, so client types report no linked records
            // before deletion.
            return listAssociations;
        }
    }
}
