/*
 * Shows quantity reservation rows from the Reservation_Quantite data store in a CRUD grid page,
 * sorted by descending Identifiant. Add, edit and single delete are overrides that the base page
 * calls. A right-click entry starts a bulk delete. The instance SupprimerAllAsync sets IsLoading
 * and passes SelectedItems to the static overload, which awaits DeleteEntityAsync for each row in
 * turn. Any exception is reported in a message box, and IsLoading is reset.
 */
#region

using System;
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media;
using SelvoFen.Strings.Enums;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.Helpers;
using SelvoFen.Constants;
using FontAwesome.WPF;

#endregion

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Ventes
{
	public class Reservation_QuantitePageViewModel : CrudPageViewModel<Vue_Reservation_Quantite_List>
    {

		/// <summary>
		/// Gives the long key of a row; the accessor, edit and delete paths all send this same
		/// value to the store.
		/// </summary>
		public override Func<Vue_Reservation_Quantite_List, long> FuncToGetIdentifier()
        {
            return (x) => x.Identifiant;
        }

		public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
		{
			// Fetches one view item by key and returns it as object, as the base class's Func
			// signature requires.
			return async (x) => await DataAccessService.Current.Reservation_QuantiteDataStore.GetViewItemAsync(x);
		}
		public override SecurityKeys? GetSecurityKey_Add() { return  SecurityKeys.Reservation_Quantite_Add; }
		public override SecurityKeys? GetSecurityKey_Edit() { return  SecurityKeys.Reservation_Quantite_Edit ; }
		public override SecurityKeys? GetSecurityKey_Delete() { return  SecurityKeys.Reservation_Quantite_Delete ; }

		/// <summary>
		/// The base constructor receives the title resource key, and EndConstructor is called once
		/// that setup has run.
		/// </summary>
		public Reservation_QuantitePageViewModel() : base(ResourceKeys.ReservationÀQuantité_title)
		{EndConstructor();}

        public override async void SetLegende()
        {
			// Adds one legend entry, "Soldé", drawn with the Tomato brush.
			AddLegende("Soldé", Brushes.Tomato);
        }

		protected override async Task<IEnumerable<Vue_Reservation_Quantite_List>> GetAllItemsAsync(CancellationToken cts)
		{
			// Highest Identifiant comes first; for example, ids 4, 12, 7 are listed as 12, 7, 4.
			return (await DataAccessService.Current.Reservation_QuantiteDataStore.GetViewItemsAsync()).OrderByDescending(x=>x.Identifiant);
		}

		protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
		{
			// Null stands for a new reservation. The lambda delays building the edit view model
			// until the LazyViewModel calls it.
			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Reservation_QuantiteEditItemViewModel(null)));
		}
		protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Reservation_Quantite_List item)
		{
			MessageBoxService.Current.ShowMessageBoxInformation("Fonctionnalité temporairement désactivée");
			return null;
		}
		protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Reservation_Quantite_List item)
        {
			// Key 0 is used when item is null. The edit works on a fresh copy read from the store,
			// not the grid row.
			var itemUpdate = await DataAccessService.Current.Reservation_QuantiteDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Reservation_QuantiteEditItemViewModel(itemUpdate)));
		}

		protected override async Task<bool?> DeleteAsync(Vue_Reservation_Quantite_List item)
		{
			// Deletes one row by Identifiant and returns the store's nullable bool without change.
			var result = await DataAccessService.Current.Reservation_QuantiteDataStore.DeleteEntityAsync(item.Identifiant);
			
			return result;
		}

		protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Reservation_Quantite_List item)
		{
			// Passes the association counts back untouched, so no page-specific rule is added
			// before deletion.
			return await Task.FromResult(listAssociations);
		}
		#region Actions menu avancé sur les cellules de la grid

		protected override List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>> GetActionsSupplementairesMenuClicDroit()
		{
			// A single extra menu action. Its lambda does not use x and works on SelectedItems
			// through the instance SupprimerAllAsync.
			return new List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>>
			{
				GenerateActionSupplementaire("Supprimer en masse", FontAwesomeIcon.Dashcube, async (x) => await SupprimerAllAsync())
			};
		}
		#endregion

		#region Fonction Métier Supprimer


		/// <summary>
		/// Each row is deleted in sequence, with the next delete starting only after the previous
		/// one completes; null input deletes nothing. An exception in one delete stops the loop,
		/// leaving later rows in place, and propagates to the caller.
		/// </summary>
		public static async Task<List<long>> SupprimerAllAsync(IEnumerable<Vue_Reservation_Quantite_List> selectedItems)
		{
			List<long> toReturn = new List<long>();
			if (selectedItems != null)
			{
				foreach (var item in selectedItems)
				{
						await DataAccessService.Current.Reservation_QuantiteDataStore.DeleteEntityAsync(item.Identifiant);
				}
			}
			return toReturn;
		}
			

		

		/// <summary>
		/// IsLoading brackets the whole bulk delete. If a delete throws, its error is shown and
		/// the flag is reset all the same.
		/// </summary>
		protected async Task SupprimerAllAsync()
        {

	        IsLoading = true;
			try
			{
				await SupprimerAllAsync(SelectedItems);
			}
			catch (Exception ex)
			{
				MessageBoxService.Current.ShowMessageBoxInformation(ex.Message, true);
			}
			finally
			{
				IsLoading = false;
			}

        }

        #endregion

	}
}
