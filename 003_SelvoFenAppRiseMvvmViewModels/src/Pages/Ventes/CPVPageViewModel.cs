/*
 * Backs the CPV list page: the CrudPageViewModel base calls these overrides to load the rows, to
 * open an editor for adding, duplicating or editing, to delete, and to turn a row into its
 * identifier. Each editor is wrapped in a LazyViewModel, so CPVEditItemViewModel is only built
 * when that factory is invoked. Duplicate and edit first fetch the full item from CPVDataStore by
 * the row's Identifiant. Each action is tied to its own CPV security key.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Reports;
using SelvoFen.Strings.Enums;
using FontAwesome.Sharp;
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.Helpers;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Ventes;

using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using System.Windows.Media;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Ventes
{
    public class CPVPageViewModel : CrudPageViewModel<Vue_CPV_List>
    {

      
        /// <summary>
        /// EndConstructor runs in the body, so it runs after the base constructor has received
        /// ResourceKeys.CPV.
        /// </summary>
        public CPVPageViewModel() : base(ResourceKeys.CPV) {EndConstructor();}

        /// <summary>
        /// Every view row comes from the CPV data store in one call; this is the source of the
        /// page's list.
        /// </summary>
        protected override async Task<IEnumerable<Vue_CPV_List>> GetAllItemsAsync(System.Threading.CancellationToken cts)
        {
            return await DataAccessService.Current.CPVDataStore.GetViewItemsAsync();
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {

            // The editor gets null as its item, while edit and duplicate hand it an item fetched
            // from the store.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new CPVEditItemViewModel(null, null)));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_CPV_List item)
        {
            // A null row falls back to identifier 0.
            var list = await DataAccessService.Current.CPVDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // The fetched item is cloned before it reaches the editor, whereas EditAsync hands
            // over the fetched item itself.
            var itemDuplicate = list.Clone();
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new CPVEditItemViewModel(itemDuplicate, null)));
        }


        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_CPV_List item)
        {
            var itemUpdate = await DataAccessService.Current.CPVDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new CPVEditItemViewModel(itemUpdate, null)));

        }

        protected override async Task<bool?> DeleteAsync(Vue_CPV_List item)
        {
            // The row's Identifiant is passed to the store, and the store's boolean is returned as
            // is.
            bool b = await DataAccessService.Current.CPVDataStore.DeleteEntityAsync(item.Identifiant);
            return b;
        }


        public override Func<Vue_CPV_List, long> FuncToGetIdentifier()
        {
            // The base uses this selector to match list rows by their long Identifiant.
            return x => x.Identifiant;
        }

        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            // Looks up one view item by identifier and returns it typed as object.
            return async x => await DataAccessService.Current.CPVDataStore.GetViewItemAsync(x);
        }



        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.CPV_Add;
        }

        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.CPV_Edit;
        }

        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.CPV_Delete;
        }

        public override async void SetLegende()
        {
            // Adds one legend entry, "Dépassée", drawn in Tomato.
            AddLegende("Dépassée", Brushes.Tomato);

        }

    }
}
