/*
 * Lists palette reservations in a CRUD grid page and adds a right-click action that deletes every
 * selected reservation. Duplicate reloads the row by Identifiant and clones it, whereas edit
 * passes the grid row itself to Palette_ReservationEditItemViewModel with no reload; add passes
 * null. Both single and bulk deletion call DeleteEntityAsync with each row's identifier. The bulk
 * path sets IsLoading while it runs and shows any error in a message box.
 */
namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Stocks
{
	using FontAwesome.WPF;
	
	using SelvoFen.App.Services;
	using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
	using SelvoFen.Constants;
	using SelvoFen.Entities_Lists;
	using SelvoFen.Strings.Enums;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
    using SelvoFen.Helpers;
    using System;
using SelvoFen.Entities;

    public class Palette_ReservationsPageViewModel : CrudPageViewModel<Vue_Palette_Reservation_List>
    {
        #region Méthodes abstraites
        public override Func<Vue_Palette_Reservation_List, long> FuncToGetIdentifier() => x => x.Identifiant;
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async x => await DataAccessService.Current.Palette_ReservationDataStore.GetViewItemAsync(x);

        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.Popup_Palette_Reservation_Add;
        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.Popup_Palette_Reservation_Edit;
        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.Popup_Palette_Reservation_Delete;
        #endregion

        #region surcharge methodes crud
        public Palette_ReservationsPageViewModel() : base(ResourceKeys.Palette_Reservations)
        {
            EndConstructor();
        }

		protected async override Task<IEnumerable<Vue_Palette_Reservation_List>> GetAllItemsAsync(System.Threading.CancellationToken cts)
            => (await DataAccessService.Current.Palette_ReservationDataStore.GetViewItemsAsync());

		/// <summary>
		/// Null asks for a new reservation; construction waits until LazyViewModel runs the lambda.
		/// </summary>
		protected async override Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync() => await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Palette_ReservationEditItemViewModel(null)));


		protected async override Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Palette_Reservation_List item)
		{
			// A null item falls back to identifier 0 for this lookup.
			Vue_Palette_Reservation_List itemResult = await DataAccessService.Current.Palette_ReservationDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
			// The reloaded row is cloned and the copy, typed as Palette_Reservation, goes to the
			// edit view model.
			Palette_Reservation itemDuplicate = Cloner.Clone(itemResult);
			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Palette_ReservationEditItemViewModel(itemDuplicate)));
		}
		

		protected async override Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Palette_Reservation_List item)
		{
			// Edit skips the data store: the edit view model receives the row exactly as displayed
			// in the grid.
			Vue_Palette_Reservation_List itemUpdate = item;
			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Palette_ReservationEditItemViewModel(itemUpdate)));
		}

		/// <summary>
		/// The store's bool? result for the row's Identifiant becomes the outcome of the delete.
		/// </summary>
		protected async override Task<bool?> DeleteAsync(Vue_Palette_Reservation_List item) => await DataAccessService.Current.Palette_ReservationDataStore.DeleteEntityAsync(item.Identifiant);
        #endregion




        #region Actions Menu clic droit
        protected override List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>> GetActionsSupplementairesMenuClicDroit()
        {
            // Adds one extra entry, labelled "Supprimer en masse" with a trash icon; its lambda
            // ignores its argument and works on SelectedItems through the parameterless overload.
            return new List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>>
            {
                GenerateActionSupplementaire("Supprimer en masse", FontAwesomeIcon.Trash, async (x) => await SupprimerAllAsync(), true),
            };
        }

        /// <summary>
        /// Static, so it works on any sequence of rows passed in. Deletions are awaited one after
        /// another, and if one throws, the remaining rows are not attempted and the exception
        /// reaches the caller.
        /// </summary>
        public static async Task<List<long>> SupprimerAllAsync(IEnumerable<Vue_Palette_Reservation_List> selectedItems)
        {
            List<long> toReturn = new List<long>();

            // A null selection skips the loop, so nothing is deleted.
            if (selectedItems != null)
            {
                foreach (var item in selectedItems)
                    await DataAccessService.Current.Palette_ReservationDataStore.DeleteEntityAsync(item.Identifiant);
            }

            return toReturn;
        }

        /// <summary>
        /// Flags the page as loading while the selection is deleted, then clears the flag once
        /// every deletion has finished or one has thrown, whose error is shown.
        /// </summary>
        protected async Task SupprimerAllAsync()
        {
            IsLoading = true;
            try
            {
                // SelectedItems is read at the moment this line runs.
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
