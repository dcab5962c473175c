/*
 * Lists sales-objective rows from the Objectif_Commerciaux data store in a CRUD grid page, and
 * links add, edit, duplicate and delete to that store through overrides of CrudPageViewModel. Rows
 * are keyed by Identifiant. Edit and duplicate use that key to re-read the row from the store
 * before building an edit view model. That view model is wrapped in a LazyViewModel factory rather
 * than created at once.
 */
#region

using System;
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using SelvoFen.Strings.Enums;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.Helpers;
using SelvoFen.Constants;
using FontAwesome.WPF;

#endregion

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Ventes
{
	public class Objectif_CommerciauxPageViewModel : CrudPageViewModel<Vue_Objectif_Commerciaux_List>
    {

		/// <summary>
		/// Maps a grid row to the long key that the view-item accessor below takes.
		/// </summary>
		public override Func<Vue_Objectif_Commerciaux_List, long> FuncToGetIdentifier()
        {
            return (x) => x.Identifiant;
        }

		/// <summary>
		/// Awaits the store's single view item for the key and returns it typed as object, which
		/// matches the non-generic Func signature.
		/// </summary>
		public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
		{
			return async (x) => await DataAccessService.Current.Objectif_CommerciauxDataStore.GetViewItemAsync(x);
		}
		public override SecurityKeys? GetSecurityKey_Add() { return  SecurityKeys.Objectif_Commerciaux_Add; }
		public override SecurityKeys? GetSecurityKey_Edit() { return  SecurityKeys.Objectif_Commerciaux_Edit ; }
		public override SecurityKeys? GetSecurityKey_Delete() { return  SecurityKeys.Objectif_Commerciaux_Delete ; }

		/// <summary>
		/// Passes the page title resource key to the base constructor, then runs EndConstructor
		/// after that base setup.
		/// </summary>
		public Objectif_CommerciauxPageViewModel() : base(ResourceKeys.ObjectifCommerciaux_title)
		{EndConstructor();}

        public override async void SetLegende()
        {
        }

		protected override async Task<IEnumerable<Vue_Objectif_Commerciaux_List>> GetAllItemsAsync(CancellationToken cts)
		{
			// Returns every view row as the store gives it; no sorting is applied on this page.
			return (await DataAccessService.Current.Objectif_CommerciauxDataStore.GetViewItemsAsync());
		}

		protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
		{
			// Add passes null for both constructor arguments, while Edit and Duplicate pass a
			// fetched row as the first one.
			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Objectif_CommerciauxEditItemViewModel(null,null)));
		}
		protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Objectif_Commerciaux_List item)
		{
			// A null item falls back to key 0. The row is reloaded from the store, so the copy
			// starts from the stored state rather than the grid row.
			var itemDb = await DataAccessService.Current.Objectif_CommerciauxDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
			// The clone, not itemDb itself, is what the edit view model receives.
			var itemDuplicate = Cloner.Clone<Vue_Objectif_Commerciaux_List>(itemDb);
			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Objectif_CommerciauxEditItemViewModel(itemDuplicate, null)));
		}

		protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Objectif_Commerciaux_List item)
        {
			// Same reload as Duplicate, but the fetched row is handed over as is, without cloning.
			var itemUpdate = await DataAccessService.Current.Objectif_CommerciauxDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Objectif_CommerciauxEditItemViewModel(itemUpdate,null)));
		}

		protected override async Task<bool?> DeleteAsync(Vue_Objectif_Commerciaux_List item)
		{
			// Deletes by Identifiant and returns the store's nullable result unchanged.
			var result = await DataAccessService.Current.Objectif_CommerciauxDataStore.DeleteEntityAsync(item.Identifiant);
			
			return result;
		}
	}
}
