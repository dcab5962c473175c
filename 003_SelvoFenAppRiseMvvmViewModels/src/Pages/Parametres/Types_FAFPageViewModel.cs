/*
 * Connects the CRUD page model to Type_FAFDataStore for FAF types: it loads rows, builds add,
 * duplicate and edit item view models, and deletes by Identifiant. Unlike the sibling pages, its
 * pre-delete check queries two associations, FAFs and article FAFs, so the caller sees both counts
 * before a type is removed.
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
	public  class Types_FAFPageViewModel : CrudPageViewModel<Vue_Type_FAF_List>
    {
        public override Func<Vue_Type_FAF_List, long> FuncToGetIdentifier() 
        {
			return (x)=>x.Identifiant; 
        }
	    public override Func<long, Task<Object>> AccesToGetViewItemFuncOfDatastore() 
        { 
            // Returns a delegate rather than an item, so the fetch by identifier happens only when
            // the caller invokes it.
            return async (x) => await DataAccessService.Current.Type_FAFDataStore.GetViewItemAsync(x); 
        }

		public override SecurityKeys?  GetSecurityKey_Add() 
		{ 
			return SecurityKeys.Parametre_Type_FAF_Add; 
		}

		public override SecurityKeys?  GetSecurityKey_Edit() 
		{ 
			return SecurityKeys.Parametre_Type_FAF_Edit; 
		}

		public override SecurityKeys?  GetSecurityKey_Delete() 
		{ 
			return SecurityKeys.Parametre_Type_FAF_Delete; 
		}

        public Types_FAFPageViewModel() : base(ResourceKeys.Type_FAF)
        {
            EndConstructor();
        }
        protected override async Task<IEnumerable<Vue_Type_FAF_List>> GetAllItemsAsync(CancellationToken cts)
        {
			return await DataAccessService.Current.Type_FAFDataStore.GetViewItemsAsync();			 
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_FAFEditItemViewModel()));
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Type_FAF_List item)
        {
            // A null row yields identifier 0 through ?. and ??, so the lookup still runs with 0.
            var itemDb = await DataAccessService.Current.Type_FAFDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
			var itemDuplicate = Cloner.Clone(itemDb);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_FAFEditItemViewModel(itemDuplicate)));
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Type_FAF_List item)
        {
            var itemDb = await DataAccessService.Current.Type_FAFDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // itemUpdate is the same reference as itemDb. The lambda captures it, so the edit item
            // receives the fetched object itself rather than a clone as in duplicate.
            var itemUpdate = itemDb;
			return  await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_FAFEditItemViewModel(itemUpdate)));
        }
        protected override async Task<bool?> DeleteAsync(Vue_Type_FAF_List item)
        {
            var result = await DataAccessService.Current.Type_FAFDataStore.DeleteEntityAsync(item.Identifiant);
			return result;
        }
        protected override async Task<Dictionary<String, int>> PossibiliteSuppressionAsync(Dictionary<String, int> listAssociations, Vue_Type_FAF_List item)
		{
			// Both entries are added to the caller's dictionary in order, and the returned object
			// is that same dictionary. Dictionary.Add throws if either key is already present.
			// With 2 FAFs and 0 article FAFs, the dictionary gains ("FAF(s)", 2) and ("FAF(s)
			// d'Articles", 0).
			var AssociationsList = listAssociations;
            var dataFAFs = await DataAccessService.Current.Type_FAFDataStore.GetFAFsAsync(item);
            AssociationsList.Add("FAF(s)",  dataFAFs?.Count() ?? 0);
            var dataFAF_Articles = await DataAccessService.Current.Type_FAFDataStore.GetFAF_ArticlesAsync(item);
            AssociationsList.Add("FAF(s) d'Articles",  dataFAF_Articles?.Count() ?? 0);
            return listAssociations;
		}       
    }
    
}
