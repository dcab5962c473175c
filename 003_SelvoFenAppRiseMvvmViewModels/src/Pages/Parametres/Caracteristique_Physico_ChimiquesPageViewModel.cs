/*
 * Backs a list page of physico-chemical characteristic rows with add, duplicate, edit and delete
 * actions, wired into the CrudPageViewModel base through overrides. The base receives a row key
 * selector, a fetch by identifier and one security key per action. It calls GetAllItemsAsync to
 * fill the list and the action overrides when an action runs. Duplicate and Edit first re-read the
 * row from the Caracteristique_Physico_ChimiqueDataStore of DataAccessService.Current, so the edit
 * screen starts from the store's row rather than the list row.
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
	public class Caracteristique_Physico_ChimiquesPageViewModel : CrudPageViewModel<Vue_Caracteristique_Physico_Chimique_List>
	{
		public override Func<Vue_Caracteristique_Physico_Chimique_List, long> FuncToGetIdentifier()
		{
			return new Func<Vue_Caracteristique_Physico_Chimique_List, long>(x => x.Identifiant);
		}

		/// <summary>
		/// Wraps the store's single-row fetch so its result comes back typed as object, matching
		/// the signature the base declares.
		/// </summary>
		public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
		{
			return new Func<long, Task<object>>(async x => await DataAccessService.Current.Caracteristique_Physico_ChimiqueDataStore.GetViewItemAsync(x));
		}

		/// <summary>
		/// The return type is nullable, but this page supplies a key for each of the three actions.
		/// </summary>
		public override SecurityKeys? GetSecurityKey_Add()
		{
			return SecurityKeys.Caracteristique_Physico_ChimiquesAdd;
		}

		public override SecurityKeys? GetSecurityKey_Edit()
		{
			return SecurityKeys.Caracteristique_Physico_ChimiquesUpdate;
		}

		public override SecurityKeys? GetSecurityKey_Delete()
		{
			return SecurityKeys.Caracteristique_Physico_ChimiquesDelete;
		}

		public Caracteristique_Physico_ChimiquesPageViewModel() : base(ResourceKeys.Caracteristique_Physico_Chimies)
		{
			EndConstructor();
		}
		protected override async Task<IEnumerable<Vue_Caracteristique_Physico_Chimique_List>> GetAllItemsAsync(CancellationToken cts)
		{
			return await DataAccessService.Current.Caracteristique_Physico_ChimiqueDataStore.GetViewItemsAsync();
		}


		protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
		{
			// The factory runs only when the LazyViewModel invokes it. It passes null where
			// Duplicate and Edit pass an entity, and Task.FromResult only wraps the ready-made
			// object.
			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Caracteristique_Physico_ChimiqueEditItemViewModel(null), false));
		}
		protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Caracteristique_Physico_Chimique_List item)
		{
			// A null item gives identifier 0, and the store is still queried with it. The fetched
			// row, not the list row, becomes the clone source.
			Vue_Caracteristique_Physico_Chimique_List itemViewModel = await DataAccessService.Current.Caracteristique_Physico_ChimiqueDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
			// Unlike Edit, the fetched row goes through Helpers.Cloner.Clone into the entity type
			// before it reaches the edit view model.
			Caracteristique_Physico_Chimique itemDuplicate = Helpers.Cloner.Clone(itemViewModel);
			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Caracteristique_Physico_ChimiqueEditItemViewModel(itemDuplicate), false));
		}
		protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Caracteristique_Physico_Chimique_List item)
		{
			Vue_Caracteristique_Physico_Chimique_List itemViewModel = await DataAccessService.Current.Caracteristique_Physico_ChimiqueDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
			// The fetched view row is assignable to the entity type and is handed to the edit view
			// model as is, with no clone.
			Caracteristique_Physico_Chimique itemUpdate = itemViewModel;
			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Caracteristique_Physico_ChimiqueEditItemViewModel(itemUpdate), false));
		}
		protected override async Task<bool?> DeleteAsync(Vue_Caracteristique_Physico_Chimique_List item)
		{
			// Unlike Duplicate and Edit, item is not null-checked here, so a null item throws
			// NullReferenceException. The store's bool comes back as a bool? that is never null.
			bool result = await DataAccessService.Current.Caracteristique_Physico_ChimiqueDataStore.DeleteEntityAsync(item.Identifiant);
			return result;
		}
		protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Caracteristique_Physico_Chimique_List item)
		{
			// Returns the caller's dictionary unchanged, so this page adds no association counts
			// for the row.
			return listAssociations;
		}
	}
}
