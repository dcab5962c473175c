/*
 * Backs the list page for depot addresses. It loads all rows from the Adresse_Depot data store,
 * fetches single records by identifier and hands them to Adresse_DepotEditItemViewModel for add,
 * duplicate and edit, and deletes by identifier. Before a delete, it counts the linked records in
 * five related lookups. It also prints rack labels: the right-click action and both public static
 * overloads end in the list overload. That overload clears the label set, adds one entry per
 * selected row and then prints to the connected user's label printer.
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
using SelvoFen.Extensions;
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
using BaseDataStore = SelvoFen.App.DataStores.BaseDataStoreCloud<SelvoFen.Entities.Adresse_Depot, SelvoFen.Entities_Lists.Vue_Adresse_Depot_List>;
using ObservableEditItemViewModel = SelvoFen.App.Rise.Mvvm.ViewModels.Items.Adresse_DepotEditItemViewModel;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
    /// <summary>
    /// Adresses De Dépot
    /// </summary>
    public class Adresses_DepotPageViewModel : CrudPageViewModel<Vue_Adresse_Depot_List>
    {
		#region Implémentation des méthodes abstraites du PageViewModel
		/// <summary>
		/// Rows are identified by Identifiant, the same value the edit, duplicate and delete
		/// methods below pass to the data store.
		/// </summary>
		public override Func<Vue_Adresse_Depot_List, long> FuncToGetIdentifier() =>
			x => x.Identifiant;

		/// <summary>
		/// Fetches one full view item for an identifier from the data store and returns it as
		/// object.
		/// </summary>
		public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() =>
			async identifiant => { return await DataAccessService.Current.Adresse_DepotDataStore.GetViewItemAsync(identifiant); };

		public override SecurityKeys? GetSecurityKey_Add() =>
			SecurityKeys._391;

		public override SecurityKeys? GetSecurityKey_Edit() =>
			SecurityKeys._392;

		public override SecurityKeys? GetSecurityKey_Delete() =>
			SecurityKeys._393;
		#endregion


		#region Constructeurr
		public Adresses_DepotPageViewModel() : base(ResourceKeys.Adresses_Depot)
        {
			EndConstructor();
		}
		#endregion

		#region Méthodes abstraites du CrudPageViewModel

		protected override async Task<IEnumerable<Vue_Adresse_Depot_List>> GetAllItemsAsync(CancellationToken cts)
		{
		    return await DataAccessService.Current.Adresse_DepotDataStore.GetViewItemsAsync();
		}

		/// <summary>
		/// A new record starts from null, so the edit view model opens with no existing data;
		/// awaiting Task.FromResult completes at once.
		/// </summary>
		protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
		{
			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() =>
					new Adresse_DepotEditItemViewModel(null)));
		}

		protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Adresse_Depot_List item)
		{
			// A null row falls back to identifier 0. The fetched record is cloned, and the new
			// edit view model receives the clone rather than the fetched instance.
			var itemDuplicate = (await DataAccessService.Current.Adresse_DepotDataStore.GetViewItemAsync(item?.Identifiant ?? 0)).Clone();

			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() =>
					new Adresse_DepotEditItemViewModel(itemDuplicate)));

		}

		protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Adresse_Depot_List item)
		{
			// Unlike DuplicateAsync, the fetched record is passed without Clone, so the edit view
			// model works on the returned record itself.
			var itemUpdate = (await DataAccessService.Current.Adresse_DepotDataStore.GetViewItemAsync(item?.Identifiant ?? 0));
			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() =>
					new Adresse_DepotEditItemViewModel(itemUpdate)));
		}

		protected override async Task<bool?> DeleteAsync(Vue_Adresse_Depot_List item)
		{
		    // item is dereferenced directly, so it must not be null.
		    var success = await DataAccessService.Current.Adresse_DepotDataStore.DeleteEntityAsync(item.Identifiant);

			return await Task.FromResult(success);
		}

		/// <summary>
		/// Adds one count per related lookup to the caller's dictionary, keyed by a display label;
		/// a null lookup result counts as 0. Dictionary.Add throws if a label is already present,
		/// so the incoming dictionary must not hold any of these five keys. The same dictionary
		/// instance is returned.
		/// </summary>
		protected override async Task<Dictionary<string, int>?> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Adresse_Depot_List item)
		{
            listAssociations.Add("Mouvement(s) Interne IN", (await DataAccessService.Current.Adresse_DepotDataStore.GetDetail_Mouvements_Interne_INAsync(item))?.Count() ?? 0);
            listAssociations.Add("Mouvement(s) Interne OUT", (await DataAccessService.Current.Adresse_DepotDataStore.GetDetail_Mouvements_Interne_OUTAsync(item))?.Count() ?? 0);
            listAssociations.Add("Inventaire Contenu(s)", (await DataAccessService.Current.Adresse_DepotDataStore.GetInventaire_ContenusAsync(item))?.Count() ?? 0);
            listAssociations.Add("Palettes(s)", (await DataAccessService.Current.Adresse_DepotDataStore.GetPalettesAsync(item))?.Count() ?? 0);
            listAssociations.Add("Préparation Contenu(s)", (await DataAccessService.Current.Adresse_DepotDataStore.GetPreparation_ContenusAsync(item))?.Count() ?? 0);

			return await Task.FromResult(listAssociations);
		}

		/// <summary>
		/// The menu action ignores its argument and prints labels for the page's current
		/// SelectedItems through the instance overload below.
		/// </summary>
		protected override List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>> GetActionsSupplementairesMenuClicDroit()
		{
			return new List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>>()
			{
				GenerateActionSupplementaire("Imprimer Etiquettes", FontAwesomeIcon.Print ,async x => { await ImprimerEtiquetteAsync(); } , true),
			};
		}

		public static async Task ImprimerEtiquetteAsync(Vue_Adresse_Depot_List selectedItem)
		{
			List<Vue_Adresse_Depot_List> list = new();
			// A null row leaves the list empty; the list overload then neither clears the label
			// set nor prints.
			if (selectedItem != null) list.Add(selectedItem);
			await ImprimerEtiquetteAsync(list);
		}

		public static async Task<List<long>> ImprimerEtiquetteAsync(List<Vue_Adresse_Depot_List> selectedItems)
		{
			List<long> toReturn = new List<long>();

			// The work runs only for a non-null, non-empty list; otherwise the label set is left
			// untouched and nothing is printed.
			if (selectedItems?.Any() ?? false)
			{
				// The rack-label set is cleared before any entry for this batch is added.
				await DataAccessService.Current.Adresse_DepotDataStore.ClearEtiquette_RacksAsync();

				await selectedItems.ForEachAsync_Securise(async currentItem =>
				{
					// Height decides the cell value sent with each label: Hauteur 1 gives "0",
					// Hauteur 2 gives "1", and any other height sends the literal text "NULL".
					var alveole = "NULL";
					if (currentItem.Hauteur == 1) alveole = "0";
					if (currentItem.Hauteur == 2) alveole = "1";

					await DataAccessService.Current.Adresse_DepotDataStore.AddEtiquette_RacksAsync(currentItem.MappedInformation_FullAdresse, alveole);
				});

				// Printing happens once, after every entry is added; if the connected user has no
				// printer name, an empty string is passed.
				await DataAccessService.Current.Adresse_DepotDataStore.PrintAsync(ShellViewModel.Current.ConnectedUser.EtiquettePrinterName ?? string.Empty);
			}

			return toReturn;
		}

		protected async Task ImprimerEtiquetteAsync()
		{
			// IsLoading stays raised while the selected rows are sent for printing.
			IsLoading = true;
			await ImprimerEtiquetteAsync(SelectedItems.ToList());
			IsLoading = false;
		}

		#endregion
	}
}
