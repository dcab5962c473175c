/*
 * Lists Sous_Sous_Categorie settings rows and supplies the create, duplicate, edit, delete and
 * deletion-check hooks of CrudPageViewModel<Vue_Sous_Sous_Categorie_List>. Every hook goes through
 * DataAccessService.Current.Sous_Sous_CategorieDataStore. A row's Identifiant is the key used for
 * lookups and deletes. Add, duplicate and edit each return a LazyViewModel wrapping a
 * Sous_Sous_CategorieEditItemViewModel, while the deletion check counts linked articles.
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
	public class Sous_Sous_CategoriesPageViewModel : CrudPageViewModel<Vue_Sous_Sous_Categorie_List>
	{
		#region Code behind initialize
		

		
		/// <summary>
		/// Each list row is keyed by its Identifiant, read as a long.
		/// </summary>
		public override Func<Vue_Sous_Sous_Categorie_List, long> FuncToGetIdentifier()
		{
			return x => x.Identifiant;
		}
		/// <summary>
		/// Looks up the full item for a given identifier in the data store and hands it back typed
		/// as object.
		/// </summary>
		public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
		{
			return async x => await DataAccessService.Current.Sous_Sous_CategorieDataStore.GetViewItemAsync(x);
		}
		

		/// <summary>
		/// The return type is nullable, but the add, edit and delete overrides each return their
		/// own Sous_Sous_Categories key.
		/// </summary>
		public override SecurityKeys? GetSecurityKey_Add()
		{
			return SecurityKeys.Sous_Sous_Categories_Add;
		}
		public override SecurityKeys? GetSecurityKey_Edit()
		{
			return SecurityKeys.Sous_Sous_Categories_Edit;
		}
		public override SecurityKeys? GetSecurityKey_Delete()
		{
			return SecurityKeys.Sous_Sous_Categories_Delete;
		}
		
		#endregion

		#region Constructor and destructor
		/// <summary>
		/// The base constructor gets this page's resource key and null first, and EndConstructor
		/// runs only after that.
		/// </summary>
		public Sous_Sous_CategoriesPageViewModel() : base(ResourceKeys.Sous_Sous_Categories, null)
		{
			EndConstructor();
		}
		#endregion

		
		protected async override Task<IEnumerable<Vue_Sous_Sous_Categorie_List>> GetAllItemsAsync(CancellationToken cts)
		{
			return await DataAccessService.Current.Sous_Sous_CategorieDataStore.GetViewItemsAsync();
		}
		
		/// <summary>
		/// Nothing is fetched for a new item, and the edit view model is built only when the lambda
		/// is invoked.
		/// </summary>
		protected async override Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
		{
			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Sous_Sous_CategorieEditItemViewModel()));
		}


		protected async override Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Sous_Sous_Categorie_List item)
		{
			// A null row falls back to identifier 0, so the lookup still runs, with key 0.
			var itemFull = await DataAccessService.Current.Sous_Sous_CategorieDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
			// The edit view model receives the Cloner.Clone result, whereas EditAsync passes the
			// fetched entity itself.
			Sous_Sous_Categorie itemDuplicate = Cloner.Clone(itemFull);
			
			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Sous_Sous_CategorieEditItemViewModel(itemDuplicate)));
		}


		protected async override Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Sous_Sous_Categorie_List item)
		{
			var itemFull = await DataAccessService.Current.Sous_Sous_CategorieDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
			Sous_Sous_Categorie itemUpdate = itemFull;
			
			return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Sous_Sous_CategorieEditItemViewModel(itemUpdate)));
		}
		
		protected async override Task<bool?> DeleteAsync(Vue_Sous_Sous_Categorie_List item)
		{
			// Unlike DuplicateAsync and EditAsync, item is read without a null check, so a
			// non-null row is required; the store's bool? is returned unchanged.
			var saved = await DataAccessService.Current.Sous_Sous_CategorieDataStore.DeleteEntityAsync(item.Identifiant);
			return saved;
		}

		protected async override Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Sous_Sous_Categorie_List item)
		{
			// A null article list counts as 0, and three linked articles add ("Article(s)", 3).
			// Dictionary.Add throws if that key is already present, and the caller's dictionary is
			// returned after this change.
			listAssociations.Add("Article(s)", (await DataAccessService.Current.Sous_Sous_CategorieDataStore.GetArticlesAsync(item))?.Count() ?? 0);
			
			return listAssociations;
		}
	}
}
