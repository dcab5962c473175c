/*
 * Implements the CRUD list page for services over Vue_Service_List rows, backed by
 * DataAccessService.Current.ServiceDataStore. The page loads every row in one call and keys them
 * by Identifiant. Edit and duplicate fetch the full entity by that key and wrap a
 * ServiceEditItemViewModel in a LazyViewModel factory. Delete removes by key, and
 * PossibiliteSuppressionAsync first reports how many contacts and employees still point at the
 * service.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
    public class ServicesPageViewModel : CrudPageViewModel<Vue_Service_List>
    {
        public override Func<Vue_Service_List, long> FuncToGetIdentifier() =>
            new(x => x.Identifiant);

        /// <summary>
        /// The store result is awaited inside the lambda, so the returned function completes only
        /// once the item has been read.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => new(async (x) => await DataAccessService.Current.ServiceDataStore.GetViewItemAsync(x));

        public override SecurityKeys? GetSecurityKey_Add() 
            => SecurityKeys.ServicesPage_AddButton;

        public override SecurityKeys? GetSecurityKey_Edit() 
            => SecurityKeys.ServicesPage_EditButton;

        public override SecurityKeys? GetSecurityKey_Delete() 
            => SecurityKeys.ServicesPage_DeleteButton;

        public ServicesPageViewModel() : base(ResourceKeys.Ecran_ServicesPage_Title)
        {
            EndConstructor();
        }

        protected override async Task<IEnumerable<Vue_Service_List>> GetAllItemsAsync(CancellationToken cts) =>
            await DataAccessService.Current.ServiceDataStore.GetViewItemsAsync();

        /// <summary>
        /// Task.FromResult wraps an already-built LazyViewModel, so the await returns at once
        /// without any store access.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync() =>
            await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new ServiceEditItemViewModel(null!)));

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Service_List item)
        {
            var itemToEdit = await DataAccessService.Current.ServiceDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

            // Cloner.Clone runs on the fetched service before the lazy view model is created, and
            // that result is what the edit screen receives.
            Service itemDuplicate = Cloner.Clone(itemToEdit);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new ServiceEditItemViewModel(itemDuplicate)));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Service_List item)
        {
            var itemToEdit = await DataAccessService.Current.ServiceDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

            // Edit keeps the exact object returned by the store, identified by the row's
            // Identifiant or 0 if the row is null.
            Service itemUpdate = itemToEdit;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new ServiceEditItemViewModel(itemUpdate)));
        }

        /// <summary>
        /// Reads Identifiant from item with no null fallback, so item is required here.
        /// </summary>
        protected override async Task<bool?> DeleteAsync(Vue_Service_List item) =>
            await DataAccessService.Current.ServiceDataStore.DeleteEntityAsync(item.Identifiant);

        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Service_List item)
        {
            // Both association queries below take this Service converted from the row.
            var itemToDelete = (Service)item;
            var listContact_BisAsync = await DataAccessService.Current.ServiceDataStore.GetContactsAsync(itemToDelete);
            listAssociations.Add("Contact(s)", listContact_BisAsync != null ? listContact_BisAsync.Count() : 0);
            var listSalarie_BisAsync = await DataAccessService.Current.ServiceDataStore.GetSalariesAsync(itemToDelete);
            // Missing lists count as 0; 2 contacts and 4 employees produce {"Contact(s)": 2,
            // "Salarié(s)": 4} on top of whatever the caller already put in the dictionary.
            listAssociations.Add("Salarié(s)", listSalarie_BisAsync != null ? listSalarie_BisAsync.Count() : 0);
            return listAssociations;
        }
    }
}
