/*
 * Backs the list page for Allee records. Rows come from the Allee data store, and single records
 * are fetched by identifier and handed to AlleeEditItemViewModel for add, duplicate and edit.
 * Deletes go through the same store by identifier. Before a delete, the page reports how many
 * depot addresses the store links to the record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using System.Windows.Controls;
using System.Reactive;
using System.Windows;
using ReactiveUI;
using System.Threading;
using System.Reactive.Linq;
using Splat;
using Microsoft.Win32;
using SelvoFen.Helpers;
using SelvoFen.Constants;
using SelvoFen.App.Services;
using SelvoFen.Strings.Enums;
using SelvoFen.App;
using SelvoFen.Strings;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using Telerik.Windows.Controls;
using FontAwesome.WPF;
using SelvoFen.App.DataStores;
using BaseDataStore = SelvoFen.App.DataStores.BaseDataStoreCloud<SelvoFen.Entities.Allee, SelvoFen.Entities_Lists.Vue_Allee_List>;
using ObservableEditItemViewModel = SelvoFen.App.Rise.Mvvm.ViewModels.Items.AlleeEditItemViewModel;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
    /// <summary>
    /// Allées
    /// </summary>
    public class AlleesPageViewModel : CrudPageViewModel<Vue_Allee_List>
    {

		#region Implémentation des méthodes abstraites du PageViewModel
		/// <summary>
		/// Rows are identified by Identifiant, the value passed to the store in edit, duplicate and
		/// delete.
		/// </summary>
		public override Func<Vue_Allee_List, long> FuncToGetIdentifier() =>
			x => x.Identifiant;

		public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() =>
			async identifiant => { return await DataAccessService.Current.AlleeDataStore.GetViewItemAsync(identifiant); };

		public override SecurityKeys? GetSecurityKey_Add() =>
			SecurityKeys._403;

		public override SecurityKeys? GetSecurityKey_Edit() =>
			SecurityKeys._404;

		public override SecurityKeys? GetSecurityKey_Delete() =>
			SecurityKeys._405;
		#endregion


		#region Constructeurr
		public AlleesPageViewModel() : base(ResourceKeys.Allees)
        {
			EndConstructor();
		}
		#endregion

		#region Méthodes abstraites du CrudPageViewModel

		protected override async Task<IEnumerable<Vue_Allee_List>> GetAllItemsAsync(CancellationToken cts)
		{
		    return await DataAccessService.Current.AlleeDataStore.GetViewItemsAsync();
		}

		/// <summary>
		/// Add starts from null, so the edit view model opens with no existing record.
		/// </summary>
		protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
		{
			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() =>
					new AlleeEditItemViewModel(null)));
		}

		protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Allee_List item)
		{
			// A null row falls back to identifier 0. The fetched record is cloned, and the clone,
			// not the fetched instance, goes to the new edit view model.
			var itemDuplicate = (await DataAccessService.Current.AlleeDataStore.GetViewItemAsync(item?.Identifiant ?? 0)).Clone();

			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() =>
					new AlleeEditItemViewModel(itemDuplicate)));

		}

		protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Allee_List item)
		{
			// Editing passes the fetched record itself, without the Clone used for duplicates.
			var itemUpdate = (await DataAccessService.Current.AlleeDataStore.GetViewItemAsync(item?.Identifiant ?? 0));
			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() =>
					new AlleeEditItemViewModel(itemUpdate)));
		}

		protected override async Task<bool?> DeleteAsync(Vue_Allee_List item)
		{
		    // item is dereferenced directly, so it must not be null.
		    var success = await DataAccessService.Current.AlleeDataStore.DeleteEntityAsync(item.Identifiant);

			return await Task.FromResult(success);
		}

		protected override async Task<Dictionary<string, int>?> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Allee_List item)
		{
			// Adds a single count of linked depot addresses, which is 0 when the lookup returns
			// null. Dictionary.Add throws if the caller's dictionary already holds this label.
			listAssociations.Add("Adresse(s) de dépôt", (await DataAccessService.Current.AlleeDataStore.GetAdresse_DepotsAsync(item))?.Count() ?? 0);

			return await Task.FromResult(listAssociations);
		}
		#endregion
	}
}
