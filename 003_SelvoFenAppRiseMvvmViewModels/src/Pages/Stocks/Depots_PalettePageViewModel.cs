/*
 * Lists palette depots in a CRUD grid page, showing every row the store returns with no filtering.
 * Duplicate and edit both reload the selected row by Identifiant from the Depot_Palette data
 * store. Duplicate hands a Cloner.Clone copy to a lazily built Depot_PaletteEditItemViewModel, and
 * edit hands it the reloaded row, while add passes null. Delete goes straight to the store with
 * the row's identifier.
 */
namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Stocks
{
    using FontAwesome.WPF;
    
    using SelvoFen.App.Services;
    using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
    using SelvoFen.Constants;
    using SelvoFen.Entities_Lists;
    using SelvoFen.Strings.Enums;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
    using SelvoFen.Helpers;
    using System;
using SelvoFen.Entities;

    public class Depots_PalettePageViewModel : CrudPageViewModel<Vue_Depot_Palette_List>
    {
        #region Méthodes abstraites
        public override Func<Vue_Depot_Palette_List, long> FuncToGetIdentifier() => x => x.Identifiant;
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async x => await DataAccessService.Current.Depot_PaletteDataStore.GetViewItemAsync(x);

        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.Popup_Depot_Palette_Add;
        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.Popup_Depot_Palette_Edit;
        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.Popup_Depot_Palette_Delete;
        #endregion

        public Depots_PalettePageViewModel() : base(ResourceKeys.Depots_Palette)
        {
            EndConstructor();
        }

		#region surcharge methodes crud

		protected async override Task<IEnumerable<Vue_Depot_Palette_List>> GetAllItemsAsync(System.Threading.CancellationToken cts)
            => (await DataAccessService.Current.Depot_PaletteDataStore.GetViewItemsAsync());

		/// <summary>
		/// Null asks for a new depot; the edit view model is only constructed when LazyViewModel
		/// runs the lambda.
		/// </summary>
		protected async override Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync() => await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Depot_PaletteEditItemViewModel(null)));


		protected async override Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Depot_Palette_List item)
		{
			// A null item falls back to identifier 0 for this lookup.
			Vue_Depot_Palette_List itemResult = await DataAccessService.Current.Depot_PaletteDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
			// The clone, typed as Depot_Palette, is what the edit view model receives rather than
			// the reloaded row.
			Depot_Palette itemDuplicate = Cloner.Clone(itemResult);
			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Depot_PaletteEditItemViewModel(itemDuplicate)));
		}
		

		protected async override Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Depot_Palette_List item)
		{
			Vue_Depot_Palette_List itemResult = await DataAccessService.Current.Depot_PaletteDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
			// Edit passes the reloaded row itself, assigned as Depot_Palette without cloning.
			Depot_Palette itemUpdate = itemResult;
			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Depot_PaletteEditItemViewModel(itemUpdate)));
		}

		/// <summary>
		/// The store's bool? result for the row's Identifiant becomes the outcome of the delete.
		/// </summary>
		protected async override Task<bool?> DeleteAsync(Vue_Depot_Palette_List item) => await DataAccessService.Current.Depot_PaletteDataStore.DeleteEntityAsync(item.Identifiant);
		#endregion
	}
}
