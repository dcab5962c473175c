/*
 * Drives the citations list page in the CrudPageViewModel base, supplying the key selector,
 * security keys and the data calls that the base invokes for loading, adding, duplicating, editing
 * and deleting. Every data call goes through the CitationDataStore of DataAccessService.Current.
 * Edit and duplicate work from a fresh fetch by Identifiant rather than from the list row.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings;
using SelvoFen.Strings.Enums;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
	using Helpers = SelvoFen.Helpers;
	public class CitationsPageViewModel : CrudPageViewModel<Vue_Citation_List>
	{
		public override Func<Vue_Citation_List, long> FuncToGetIdentifier()
		{
			return new Func<Vue_Citation_List, long>(x => x.Identifiant);
		}

		public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
		{
			// Returns the fetched citation as object, which matches the shape the base declares
			// for every page.
			return new Func<long, Task<object>>(async x => await DataAccessService.Current.CitationDataStore.GetViewItemAsync(x));
		}
		public override SecurityKeys? GetSecurityKey_Add()
		{
			return SecurityKeys.CitationAdd;
		}

		public override SecurityKeys? GetSecurityKey_Edit()
		{
			return SecurityKeys.CitationUpdate;
		}

		public override SecurityKeys? GetSecurityKey_Delete()
		{
			return SecurityKeys.CitationDelete;
		}

		public CitationsPageViewModel() : base(ResourceKeys.Citations)
		{
			EndConstructor();
		}
		protected override async Task<IEnumerable<Vue_Citation_List>> GetAllItemsAsync(CancellationToken cts)
		{
			return await DataAccessService.Current.CitationDataStore.GetViewItemsAsync();
		}


		protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
		{
			// Creation of the CitationEditItemViewModel is deferred until the lazy wrapper calls
			// this lambda, and null is given instead of an entity.
			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new CitationEditItemViewModel(null), false));
		}
		protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Citation_List item)
		{
			// When item is null the lookup uses identifier 0.
			Vue_Citation_List itemViewModel = await DataAccessService.Current.CitationDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
			// The clone, not the fetched instance, is captured by the lambda below, so the edit
			// view model works on a separate result from Cloner.
			Citation itemDuplicate = Helpers.Cloner.Clone(itemViewModel);
			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new CitationEditItemViewModel(itemDuplicate), false));
		}
		protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Citation_List item)
		{
			Vue_Citation_List itemViewModel = await DataAccessService.Current.CitationDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
			// Here the same fetched instance is passed on, typed as Citation, without cloning.
			Citation itemUpdate = itemViewModel;
			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new CitationEditItemViewModel(itemUpdate), false));
		}
		protected override async Task<bool?> DeleteAsync(Vue_Citation_List item)
		{
			// item.Identifiant is read without a null check, so a null item throws here.
			bool result = await DataAccessService.Current.CitationDataStore.DeleteEntityAsync(item.Identifiant);
			return result;
		}
		protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Citation_List item)
		{
			// No associations are added, so the dictionary goes back exactly as received.
			return listAssociations;
		}

	}
}
