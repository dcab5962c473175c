/*
 * Provides the Statut settings page by overriding the CrudPageViewModel<Vue_Statut_List> hooks
 * with calls to DataAccessService.Current.StatutDataStore. Rows are identified by Identifiant.
 * Create, duplicate and edit each produce a deferred StatutEditItemViewModel, and deletion removes
 * by identifier. Before a delete, the deletion check reports how many clients and suppliers still
 * reference the status.
 */
using ReactiveUI;
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.Constants;

using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reactive.Disposables;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
	public class StatutsPageViewModel : CrudPageViewModel<Vue_Statut_List>
	{
		#region Code behind initialize
		

		
		/// <summary>
		/// Identifiant serves as each row's long key.
		/// </summary>
		public override Func<Vue_Statut_List, long> FuncToGetIdentifier()
		{
			return x => x.Identifiant;
		}
		/// <summary>
		/// Resolves an identifier to the full item from StatutDataStore, returned as object.
		/// </summary>
		public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
		{
			return async x => await DataAccessService.Current.StatutDataStore.GetViewItemAsync(x);
		}
		

		/// <summary>
		/// Each CRUD action here is tied to a distinct Statuts security key, and none of the three
		/// returns null.
		/// </summary>
		public override SecurityKeys? GetSecurityKey_Add()
		{
			return SecurityKeys.Statuts_Add;
		}
		public override SecurityKeys? GetSecurityKey_Edit()
		{
			return SecurityKeys.Statuts_Edit;
		}
		public override SecurityKeys? GetSecurityKey_Delete()
		{
			return SecurityKeys.Statuts_Delete;
		}
		
		#endregion

		#region Constructor and destructor
		/// <summary>
		/// Passes the Statuts resource key and null to the base, and calls EndConstructor only once
		/// base construction is done.
		/// </summary>
		public StatutsPageViewModel() : base(ResourceKeys.Statuts, null)
		{
			EndConstructor();
		}
		#endregion

		
		protected async override Task<IEnumerable<Vue_Statut_List>> GetAllItemsAsync(CancellationToken cts)
		{
			return await DataAccessService.Current.StatutDataStore.GetViewItemsAsync();
		}
		
		protected async override Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
		{
			// A new status needs no lookup, and its edit view model is created only when the
			// factory lambda runs.
			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new StatutEditItemViewModel()));
		}


		protected async override Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Statut_List item)
		{
			// With a null row the lookup is still made, using identifier 0.
			var itemFull = await DataAccessService.Current.StatutDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
			// The Cloner.Clone result, not the fetched object, is what the edit view model
			// receives.
			Statut itemDuplicate = Cloner.Clone(itemFull);
			
			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new StatutEditItemViewModel(itemDuplicate)));
		}


		protected async override Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Statut_List item)
		{
			var itemFull = await DataAccessService.Current.StatutDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
			// Edit passes the fetched entity itself, with no copy taken, unlike DuplicateAsync.
			Statut itemUpdate = itemFull;
			
			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new StatutEditItemViewModel(itemUpdate)));
		}
		
		protected async override Task<bool?> DeleteAsync(Vue_Statut_List item)
		{
			// item must not be null because Identifiant is read directly, and the store's nullable
			// result is passed through.
			var saved = await DataAccessService.Current.StatutDataStore.DeleteEntityAsync(item.Identifiant);
			return saved;
		}

		protected async override Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Statut_List item)
		{
			// The two counts are fetched one after the other, clients first. A null result counts
			// as 0, so two clients and no suppliers give ("Client(s)", 2) and ("Fournisseur(s)",
			// 0). Add throws on a key that already exists.
			listAssociations.Add("Client(s)", (await DataAccessService.Current.StatutDataStore.GetClientsAsync(item))?.Count() ?? 0);
			listAssociations.Add("Fournisseur(s)", (await DataAccessService.Current.StatutDataStore.GetFournisseursAsync(item))?.Count() ?? 0);
			
			return listAssociations;
		}
	}
}
