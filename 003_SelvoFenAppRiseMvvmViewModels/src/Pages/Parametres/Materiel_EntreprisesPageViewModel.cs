/*
 * Runs the equipment list page through the CrudPageViewModel base, supplying the key selector, the
 * security keys and the data calls for loading, adding, duplicating, editing and deleting rows.
 * All store access goes through the Materiel_EntrepriseDataStore of DataAccessService.Current. It
 * also registers one legend entry, and before a delete it reports how many interventions and
 * contracts are linked to the row.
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
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
	using Helpers = SelvoFen.Helpers;
	public class Materiel_EntreprisesPageViewModel : CrudPageViewModel<Vue_Materiel_Entreprise_List>
	{
		public override Func<Vue_Materiel_Entreprise_List, long> FuncToGetIdentifier()
		{
			return new Func<Vue_Materiel_Entreprise_List, long>(x => x.Identifiant);
		}

		public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
		{
			// Boxes the fetched equipment row as object to fit the signature the base declares.
			return new Func<long, Task<object>>(async x => await DataAccessService.Current.Materiel_EntrepriseDataStore.GetViewItemAsync(x));
		}
		public override SecurityKeys? GetSecurityKey_Add()
		{
			return SecurityKeys.Materiel_EntreprisesAdd;
		}

		public override SecurityKeys? GetSecurityKey_Edit()
		{
			return SecurityKeys.Materiel_EntreprisesUpdate;
		}

		public override SecurityKeys? GetSecurityKey_Delete()
		{
			return SecurityKeys.Materiel_EntreprisesDelete;
		}

		public Materiel_EntreprisesPageViewModel() : base(ResourceKeys.Materiel_Entreprises)
		{
			EndConstructor();
		}
		public override async void SetLegende()
		{
			// Adds a single legend entry labelled "Archivé" with the Tomato brush. The method is
			// async void and contains no await, so the entry is added synchronously.
			base.AddLegende("Archivé", Brushes.Tomato);

		}
		protected override async Task<IEnumerable<Vue_Materiel_Entreprise_List>> GetAllItemsAsync(CancellationToken cts)
		{
			return await DataAccessService.Current.Materiel_EntrepriseDataStore.GetViewItemsAsync();
		}


		protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
		{
			// The edit view model is only built when the lazy wrapper invokes this factory, and it
			// receives null.
			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Materiel_EntrepriseEditItemViewModel(null), false));
		}
		protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Materiel_Entreprise_List item)
		{
			// A null item falls back to identifier 0, and the row is re-read from the store before
			// cloning.
			Vue_Materiel_Entreprise_List itemViewModel = await DataAccessService.Current.Materiel_EntrepriseDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
			Materiel_Entreprise itemDuplicate = Helpers.Cloner.Clone(itemViewModel);
			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Materiel_EntrepriseEditItemViewModel(itemDuplicate), false));
		}
		protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Materiel_Entreprise_List item)
		{
			Vue_Materiel_Entreprise_List itemViewModel = await DataAccessService.Current.Materiel_EntrepriseDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
			// The fetched row is assigned directly to the entity type and shared with the edit
			// view model uncopied, unlike the clone in DuplicateAsync.
			Materiel_Entreprise itemUpdate = itemViewModel;
			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Materiel_EntrepriseEditItemViewModel(itemUpdate), false));
		}
		protected override async Task<bool?> DeleteAsync(Vue_Materiel_Entreprise_List item)
		{
			// There is no null guard on item here, so a null item raises NullReferenceException.
			bool result = await DataAccessService.Current.Materiel_EntrepriseDataStore.DeleteEntityAsync(item.Identifiant);
			return result;
		}
		protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Materiel_Entreprise_List item)
		{
			// Adds the number of linked interventions, counted by enumerating the store's result
			// with Count(). A null result counts as 0, and a null item queries identifier 0.
			// Dictionary.Add throws ArgumentException if the key "Intervention(s)" is already in
			// the caller's dictionary.
			listAssociations.Add("Intervention(s)", (await DataAccessService.Current.Materiel_EntrepriseDataStore.GetInterventionsAsync(item?.Identifiant ?? 0))?.Count() ?? 0);
			// Adds the contract count the same way, so a row with 3 linked contracts adds the
			// entry "Contrat(s)" with value 3. A duplicate key throws here as well.
			listAssociations.Add("Contrat(s)", (await DataAccessService.Current.Materiel_EntrepriseDataStore.GetContratsAsync(item?.Identifiant ?? 0))?.Count() ?? 0);
			return listAssociations;
		}
	}
}
