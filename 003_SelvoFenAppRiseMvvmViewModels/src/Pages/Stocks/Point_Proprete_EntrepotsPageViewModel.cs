/*
 * Lists warehouse cleanliness points in a CRUD grid page, newest first by Date_Point_Proprete.
 * Duplicate and edit reload the selected row by Identifiant from the Point_Proprete_Entrepot data
 * store. Duplicate passes a Cloner.Clone copy to a lazily built
 * Point_Proprete_EntrepotEditItemViewModel and edit passes the reloaded row, while add passes
 * null. Delete goes straight to the store with the row's identifier.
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
    using System.Linq;

    public class Point_Proprete_EntrepotsPageViewModel : CrudPageViewModel<Vue_Point_Proprete_Entrepot_List>
    {
        #region Méthodes abstraites
        public override Func<Vue_Point_Proprete_Entrepot_List, long> FuncToGetIdentifier() => x => x.Identifiant;
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async x => await DataAccessService.Current.Point_Proprete_EntrepotDataStore.GetViewItemAsync(x);

        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.Popup_Point_Proprete_Entrepot_Add;
        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.Popup_Point_Proprete_Entrepot_Edit;
        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.Popup_Point_Proprete_Entrepot_Delete;
		#endregion

        public Point_Proprete_EntrepotsPageViewModel() : base(ResourceKeys.Point_Proprete_Entrepots)
        {
            EndConstructor();
        }

		#region surcharge methodes crud

		protected async override Task<IEnumerable<Vue_Point_Proprete_Entrepot_List>> GetAllItemsAsync(System.Threading.CancellationToken cts)
        => (await DataAccessService.Current.Point_Proprete_EntrepotDataStore.GetViewItemsAsync())?.OrderByDescending(pp => pp.Date_Point_Proprete);

		/// <summary>
		/// Null asks for a new cleanliness point; construction waits until LazyViewModel runs the
		/// lambda.
		/// </summary>
		protected async override Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync() => await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Point_Proprete_EntrepotEditItemViewModel(null)));


		protected async override Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Point_Proprete_Entrepot_List item)
		{
			// A null item falls back to identifier 0 for this lookup.
			Vue_Point_Proprete_Entrepot_List itemResult = await DataAccessService.Current.Point_Proprete_EntrepotDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
			// The clone, typed as Point_Proprete_Entrepot, is what the edit view model receives
			// rather than the reloaded row.
			Point_Proprete_Entrepot itemDuplicate = Cloner.Clone(itemResult);
			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Point_Proprete_EntrepotEditItemViewModel(itemDuplicate)));
		}
		

		protected async override Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Point_Proprete_Entrepot_List item)
		{
			Vue_Point_Proprete_Entrepot_List itemResult = await DataAccessService.Current.Point_Proprete_EntrepotDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
			// Edit passes the reloaded row itself, assigned as Point_Proprete_Entrepot without
			// cloning.
			Point_Proprete_Entrepot itemUpdate = itemResult;
			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Point_Proprete_EntrepotEditItemViewModel(itemUpdate)));
		}

		/// <summary>
		/// The store's bool? result for the row's Identifiant becomes the outcome of the delete.
		/// </summary>
		protected async override Task<bool?> DeleteAsync(Vue_Point_Proprete_Entrepot_List item) => await DataAccessService.Current.Point_Proprete_EntrepotDataStore.DeleteEntityAsync(item.Identifiant);
		#endregion
	}
}
