/*
 * Wires the generic CRUD page model to the supplementary cost type store reached through
 * DataAccessService.Current. Rows are loaded as view items. Add, duplicate and edit each return a
 * wrapped edit item view model; duplicate and edit first refetch the full view item by the row's
 * Identifiant. Delete calls the store directly, and the pre-delete check counts the supplementary
 * costs still using the type.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.Constants;
using System.Linq;
using System.Threading;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings.Enums;
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.Helpers;


namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
	public  class Types_Cout_SupplementairePageViewModel : CrudPageViewModel<Vue_Type_Cout_Supplementaire_List>
    {
        public override Func<Vue_Type_Cout_Supplementaire_List, long> FuncToGetIdentifier() 
        {
			return (x)=>x.Identifiant; 
        }
	    /// <summary>
	    /// Returns a delegate, so the fetch by identifier runs only when the caller invokes it, and
	    /// the item comes back typed as Object.
	    /// </summary>
	    public override Func<long, Task<Object>> AccesToGetViewItemFuncOfDatastore() 
        { 
            return async (x) => await DataAccessService.Current.Type_Cout_SupplementaireDataStore.GetViewItemAsync(x); 
        }

		public override SecurityKeys?  GetSecurityKey_Add() 
		{ 
			return SecurityKeys.Parametre_Cout_Supplementaire_Add; 
		}

		public override SecurityKeys?  GetSecurityKey_Edit() 
		{ 
			return SecurityKeys.Parametre_Cout_Supplementaire_Edit; 
		}

		public override SecurityKeys?  GetSecurityKey_Delete() 
		{ 
			return SecurityKeys.Parametre_Cout_Supplementaire_Delete; 
		}

        public Types_Cout_SupplementairePageViewModel() : base(ResourceKeys.Cout_Supplementaire)
        {
            EndConstructor();
        }
        protected override async Task<IEnumerable<Vue_Type_Cout_Supplementaire_List>> GetAllItemsAsync(CancellationToken cts)
        {
			return await DataAccessService.Current.Type_Cout_SupplementaireDataStore.GetViewItemsAsync();			 
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_Cout_SupplementaireEditItemViewModel()));
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Type_Cout_Supplementaire_List item)
        {
            // A null row becomes identifier 0 through ?. and ??, so the store is still queried
            // instead of this line throwing.
            var itemDb = await DataAccessService.Current.Type_Cout_SupplementaireDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
			// Edit hands over the fetched object itself, while Duplicate passes the result of
			// Cloner.Clone to the edit item.
			var itemDuplicate = Cloner.Clone(itemDb);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_Cout_SupplementaireEditItemViewModel(itemDuplicate)));
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Type_Cout_Supplementaire_List item)
        {
            var itemDb = await DataAccessService.Current.Type_Cout_SupplementaireDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            var itemUpdate = itemDb;
			return  await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_Cout_SupplementaireEditItemViewModel(itemUpdate)));
        }
        protected override async Task<bool?> DeleteAsync(Vue_Type_Cout_Supplementaire_List item)
        {
            var result = await DataAccessService.Current.Type_Cout_SupplementaireDataStore.DeleteEntityAsync(item.Identifiant);
			return result;
        }
        protected override async Task<Dictionary<String, int>> PossibiliteSuppressionAsync(Dictionary<String, int> listAssociations, Vue_Type_Cout_Supplementaire_List item)
		{
			var AssociationsList = listAssociations;
            var dataCout_Supplementaires = await DataAccessService.Current.Type_Cout_SupplementaireDataStore.GetCout_SupplementairesAsync(item);
            // The count goes into the caller's dictionary, and that same instance is returned.
            // Dictionary.Add throws if this key is already there. If three costs reference the
            // type, the entry is ("Coût(s) Supplémentaire", 3); a null result counts as 0.
            AssociationsList.Add("Coût(s) Supplémentaire",  dataCout_Supplementaires?.Count() ?? 0);
            return listAssociations;
		}       
    }
    
}
