/*
 * Lists invoice generations from Generation_FacturesDataStore and gates add, edit and delete
 * behind separate security keys. Add and edit return lazily built
 * Generation_FacturesEditItemViewModel instances. Delete never removes anything.
 */
using DynamicData;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings.Enums;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Gestion
{
    public class Generation_FacturesPageViewModel : CrudPageViewModel<Vue_Generation_Factures_List>
    {
        public override Func<Vue_Generation_Factures_List, long> FuncToGetIdentifier() => x => x.Identifiant;

        /// <summary>
        /// The view item for an identifier is fetched from Generation_FacturesDataStore, as the
        /// list and the edit screen also use Generation_FacturesDataStore.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async x => await DataAccessService.Current.Generation_FacturesDataStore.GetViewItemAsync(x, false);

        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.Generation_Factures_Add;
        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.Generation_Factures_Edit;
        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.Generation_Factures_Delete;

        public Generation_FacturesPageViewModel() : base(ResourceKeys.Generation_FacturesPluriel, null)
        {
            EndConstructor();
        }

        protected override async Task<IEnumerable<Vue_Generation_Factures_List>> GetAllItemsAsync(CancellationToken cts)
        {
            return await DataAccessService.Current.Generation_FacturesDataStore.GetViewItemsAsync(false);
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Items.Generation_FacturesEditItemViewModel(null)));
        }

        /// <summary>
        /// Fetches the item again by identifier instead of reusing the list row, so the editor
        /// starts from the store's current data. A null item falls back to identifier 0.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Generation_Factures_List item)
        {
            var itemUpdate = await DataAccessService.Current.Generation_FacturesDataStore.GetViewItemAsync(item?.Identifiant ?? 0, false);

            // The fetch happens immediately, but the edit view model is built only when the lazy
            // factory is invoked.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Items.Generation_FacturesEditItemViewModel(itemUpdate)));
        }

        protected override async Task<bool?> DeleteAsync(Vue_Generation_Factures_List item)
        {
            // Every delete request shows this refusal and returns false, whatever the item's
            // state.
            MessageBoxService.Current.ShowMessageBoxInformation("Impossible de supprimer une génération de factures une fois validée", true);

            return false;
        }
    }
}
