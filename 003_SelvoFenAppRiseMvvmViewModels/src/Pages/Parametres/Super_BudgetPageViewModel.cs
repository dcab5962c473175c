/*
 * Implements the Super_Budget settings page on top of CrudPageViewModel<Vue_Super_Budget_List>,
 * with each hook calling DataAccessService.Current.Super_BudgetDataStore. Identifiant keys every
 * row. Add, duplicate and edit hand back a lazily built Super_BudgetEditItemViewModel, and
 * deletion removes by identifier. The deletion check counts budgets attached to the super budget.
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
	public class Super_BudgetPageViewModel : CrudPageViewModel<Vue_Super_Budget_List>
	{
		#region Code behind initialize
		

		
		/// <summary>
		/// Rows are keyed by Identifiant as a long.
		/// </summary>
		public override Func<Vue_Super_Budget_List, long> FuncToGetIdentifier()
		{
			return x => x.Identifiant;
		}
		/// <summary>
		/// Maps an identifier to its full Super_Budget view item, returned as object.
		/// </summary>
		public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
		{
			return async x => await DataAccessService.Current.Super_BudgetDataStore.GetViewItemAsync(x);
		}
		

		/// <summary>
		/// The three CRUD actions each return their own Super_Budget security key, never null,
		/// though the type would allow it.
		/// </summary>
		public override SecurityKeys? GetSecurityKey_Add()
		{
			return SecurityKeys.Super_Budget_Add;
		}
		public override SecurityKeys? GetSecurityKey_Edit()
		{
			return SecurityKeys.Super_Budget_Edit;
		}
		public override SecurityKeys? GetSecurityKey_Delete()
		{
			return SecurityKeys.Super_Budget_Delete;
		}
		
		#endregion

		#region Constructor and destructor
		/// <summary>
		/// The Super_Budget resource key and null go to the base constructor before EndConstructor
		/// runs.
		/// </summary>
		public Super_BudgetPageViewModel() : base(ResourceKeys.Super_Budget, null)
		{
			EndConstructor();
		}
		#endregion

		
		protected async override Task<IEnumerable<Vue_Super_Budget_List>> GetAllItemsAsync(CancellationToken cts)
		{
			return await DataAccessService.Current.Super_BudgetDataStore.GetViewItemsAsync();
		}
		
		protected async override Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
		{
			// No lookup is needed for a new super budget, and its edit view model is created only
			// when the factory lambda runs.
			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Super_BudgetEditItemViewModel()));
		}


		protected async override Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Super_Budget_List item)
		{
			// A null row makes the lookup use identifier 0.
			var itemFull = await DataAccessService.Current.Super_BudgetDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
			// The edit view model gets the Cloner.Clone result, whereas EditAsync gives it the
			// fetched entity directly.
			Super_Budget itemDuplicate = Cloner.Clone(itemFull);
			
			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Super_BudgetEditItemViewModel(itemDuplicate)));
		}


		protected async override Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Super_Budget_List item)
		{
			var itemFull = await DataAccessService.Current.Super_BudgetDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
			Super_Budget itemUpdate = itemFull;
			
			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Super_BudgetEditItemViewModel(itemUpdate)));
		}
		
		protected async override Task<bool?> DeleteAsync(Vue_Super_Budget_List item)
		{
			// item is dereferenced directly, so it must not be null, and the nullable result from
			// the store is returned as is.
			var saved = await DataAccessService.Current.Super_BudgetDataStore.DeleteEntityAsync(item.Identifiant);
			return saved;
		}

		protected async override Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Super_Budget_List item)
		{
			// If the budget list is null, 0 is recorded, and four budgets add ("Budget(s)", 4).
			// Adding an existing key throws, and the same dictionary instance goes back to the
			// caller.
			listAssociations.Add("Budget(s)", (await DataAccessService.Current.Super_BudgetDataStore.GetBudgetsAsync(item))?.Count() ?? 0);
			
			return listAssociations;
		}
	}
}
