/*
 * Backs the Statut_Contrat settings page by filling in the
 * CrudPageViewModel<Vue_Statut_Contrat_List> hooks, with all data coming from
 * DataAccessService.Current.Statut_ContratDataStore. Rows are keyed by Identifiant. Add, duplicate
 * and edit return a LazyViewModel that builds a Statut_ContratEditItemViewModel on demand. The
 * deletion check records how many contracts use the status.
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
	public class Statuts_ContratPageViewModel : CrudPageViewModel<Vue_Statut_Contrat_List>
	{
		#region Code behind initialize
		

		
		/// <summary>
		/// The long key of a row is its Identifiant.
		/// </summary>
		public override Func<Vue_Statut_Contrat_List, long> FuncToGetIdentifier()
		{
			return x => x.Identifiant;
		}
		/// <summary>
		/// Fetches the full Statut_Contrat view item for an identifier, returned as object.
		/// </summary>
		public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
		{
			return async x => await DataAccessService.Current.Statut_ContratDataStore.GetViewItemAsync(x);
		}
		

		/// <summary>
		/// Add, edit and delete each get their own Statuts_Contrat security key, and none of these
		/// overrides returns null.
		/// </summary>
		public override SecurityKeys? GetSecurityKey_Add()
		{
			return SecurityKeys.Statuts_Contrat_Add;
		}
		public override SecurityKeys? GetSecurityKey_Edit()
		{
			return SecurityKeys.Statuts_Contrat_Edit;
		}
		public override SecurityKeys? GetSecurityKey_Delete()
		{
			return SecurityKeys.Statuts_Contrat_Delete;
		}
		
		#endregion

		#region Constructor and destructor
		/// <summary>
		/// Base construction with the Statuts_Contrat resource key and null comes first, and
		/// EndConstructor follows it.
		/// </summary>
		public Statuts_ContratPageViewModel() : base(ResourceKeys.Statuts_Contrat, null)
		{
			EndConstructor();
		}
		#endregion

		
		protected async override Task<IEnumerable<Vue_Statut_Contrat_List>> GetAllItemsAsync(CancellationToken cts)
		{
			return await DataAccessService.Current.Statut_ContratDataStore.GetViewItemsAsync();
		}
		
		protected async override Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
		{
			// Nothing is loaded for a new contract status, and the edit view model is constructed
			// only when the lambda is invoked.
			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Statut_ContratEditItemViewModel()));
		}


		protected async override Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Statut_Contrat_List item)
		{
			// If item is null, identifier 0 is looked up instead.
			var itemFull = await DataAccessService.Current.Statut_ContratDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
			// Duplication hands the edit view model a Cloner.Clone result, while EditAsync hands
			// over the fetched entity itself.
			Statut_Contrat itemDuplicate = Cloner.Clone(itemFull);
			
			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Statut_ContratEditItemViewModel(itemDuplicate)));
		}


		protected async override Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Statut_Contrat_List item)
		{
			var itemFull = await DataAccessService.Current.Statut_ContratDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
			Statut_Contrat itemUpdate = itemFull;
			
			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Statut_ContratEditItemViewModel(itemUpdate)));
		}
		
		protected async override Task<bool?> DeleteAsync(Vue_Statut_Contrat_List item)
		{
			// Identifiant is read without a null check, so item must be set; the data store's
			// bool? result is returned unchanged.
			var saved = await DataAccessService.Current.Statut_ContratDataStore.DeleteEntityAsync(item.Identifiant);
			return saved;
		}

		protected async override Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Statut_Contrat_List item)
		{
			// A null contract list counts as zero, and five linked contracts yield ("Contrat(s)",
			// 5). Dictionary.Add throws if "Contrat(s)" is already a key, and the given dictionary
			// is returned with the entry added.
			listAssociations.Add("Contrat(s)", (await DataAccessService.Current.Statut_ContratDataStore.GetContratsAsync(item))?.Count() ?? 0);
			
			return listAssociations;
		}
	}
}
