/*
 * Backs the Provision page, which lists Abonnement records filtered to those flagged IsProvision.
 * All data-store work goes through AbonnementDataStore. Single records are fetched by identifier
 * and given to ProvisionEditItemViewModel for add, duplicate and edit. Deletes remove the
 * Abonnement entity by identifier. No related-record counts are gathered before a delete.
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
using System.Data;
using SelvoFen.App.DataStores;
using BaseDataStore = SelvoFen.App.DataStores.BaseDataStoreCloud<SelvoFen.Entities.Abonnement, SelvoFen.Entities_Lists.Vue_Abonnement_List>;
using ObservableEditItemViewModel = SelvoFen.App.Rise.Mvvm.ViewModels.Items.ProvisionEditItemViewModel;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
    /// <summary>
    /// Provision
    /// </summary>
    public class ProvisionPageViewModel : CrudPageViewModel<Vue_Abonnement_List>
    {

		#region Implémentation des méthodes abstraites du PageViewModel
		/// <summary>
		/// Rows are identified by Identifiant, the value passed to AbonnementDataStore in edit,
		/// duplicate and delete.
		/// </summary>
		public override Func<Vue_Abonnement_List, long> FuncToGetIdentifier() =>
			x => x.Identifiant;

		public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() =>
			async identifiant => { return await DataAccessService.Current.AbonnementDataStore.GetViewItemAsync(identifiant); };

		public override SecurityKeys? GetSecurityKey_Add() =>
			SecurityKeys._644;

		public override SecurityKeys? GetSecurityKey_Edit() =>
			SecurityKeys._645;

		public override SecurityKeys? GetSecurityKey_Delete() =>
			SecurityKeys._646;
		#endregion


		#region Constructeurr
		public ProvisionPageViewModel() : base(ResourceKeys.Provision)
        {
			EndConstructor();
		}
		#endregion

		#region Méthodes abstraites du CrudPageViewModel

		protected override async Task<IEnumerable<Vue_Abonnement_List>> GetAllItemsAsync(CancellationToken cts)
		{
            // The full Abonnement list is fetched and then filtered in memory. Where is deferred,
            // so the IsProvision test runs only when the caller enumerates the result. Rows with
            // IsProvision false are in the same store but never reach this page.
            return (await DataAccessService.Current.AbonnementDataStore.GetViewItemsAsync()).Where(a => a.IsProvision);
		}

		protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
		{
			// Add starts from null, so the edit view model opens with no existing record.
			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() =>
					new ProvisionEditItemViewModel(null)));
		}

		protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Abonnement_List item)
		{
			// A null row falls back to identifier 0. The fetched record is cloned, and the clone
			// goes to the new edit view model.
			var itemDuplicate = (await DataAccessService.Current.AbonnementDataStore.GetViewItemAsync(item?.Identifiant ?? 0)).Clone();

			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() =>
					new ProvisionEditItemViewModel(itemDuplicate)));

		}

		protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Abonnement_List item)
		{
			// Editing passes the fetched record itself, without the Clone used for duplicates.
			var itemUpdate = (await DataAccessService.Current.AbonnementDataStore.GetViewItemAsync(item?.Identifiant ?? 0));
			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() =>
					new ProvisionEditItemViewModel(itemUpdate)));
		}

		protected override async Task<bool?> DeleteAsync(Vue_Abonnement_List item)
		{
			// Deletes from AbonnementDataStore, the same store the list is drawn from, using the
			// row's identifier; item must not be null.
			var success = await DataAccessService.Current.AbonnementDataStore.DeleteEntityAsync(item.Identifiant);

			return await Task.FromResult(success);
		}

		protected override async Task<Dictionary<string, int>?> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Abonnement_List item)
		{
			// Adds no entries, so the dictionary comes back exactly as the caller built it.
			return await Task.FromResult(listAssociations);
		}


        #endregion
    }
}
