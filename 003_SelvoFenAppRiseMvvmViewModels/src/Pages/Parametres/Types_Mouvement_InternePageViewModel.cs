/*
 * Provides the internal movement type page by routing each CRUD operation of the generic page
 * model to Type_Mouvement_InterneDataStore. Existing rows are refetched by Identifiant before
 * duplicate or edit. The delete check reports how many internal movement details use the type.
 * Add, edit and delete each map to their own Parametre_Type_Mouvement_Interne security key.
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
	public  class Types_Mouvement_InternePageViewModel : CrudPageViewModel<Vue_Type_Mouvement_Interne_List>
    {
        public override Func<Vue_Type_Mouvement_Interne_List, long> FuncToGetIdentifier() 
        {
			return (x)=>x.Identifiant; 
        }
	    public override Func<long, Task<Object>> AccesToGetViewItemFuncOfDatastore() 
        { 
            return async (x) => await DataAccessService.Current.Type_Mouvement_InterneDataStore.GetViewItemAsync(x); 
        }

		public override SecurityKeys?  GetSecurityKey_Add() 
		{ 
			return SecurityKeys.Parametre_Type_Mouvement_Interne_Add; 
		}

		public override SecurityKeys?  GetSecurityKey_Edit() 
		{ 
			return SecurityKeys.Parametre_Type_Mouvement_Interne_Edit; 
		}

		public override SecurityKeys?  GetSecurityKey_Delete() 
		{ 
			return SecurityKeys.Parametre_Type_Mouvement_Interne_Delete; 
		}

        public Types_Mouvement_InternePageViewModel() : base(ResourceKeys.Type_Mouvement_Interne)
        {
            EndConstructor();
        }
        /// <summary>
        /// The cancellation token is unused, so the whole list is fetched even if the caller
        /// cancels.
        /// </summary>
        protected override async Task<IEnumerable<Vue_Type_Mouvement_Interne_List>> GetAllItemsAsync(CancellationToken cts)
        {
			return await DataAccessService.Current.Type_Mouvement_InterneDataStore.GetViewItemsAsync();			 
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // Task.FromResult wraps the lazy wrapper so the override fits the async signature
            // without any awaitable work. The edit item view model is created only when its
            // factory runs.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_Mouvement_InterneEditItemViewModel()));
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Type_Mouvement_Interne_List item)
        {
            // A null row sends identifier 0 to GetViewItemAsync.
            var itemDb = await DataAccessService.Current.Type_Mouvement_InterneDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
			// The lambda captures the clone rather than itemDb, and this step is the only one
			// where duplicate differs from edit.
			var itemDuplicate = Cloner.Clone(itemDb);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_Mouvement_InterneEditItemViewModel(itemDuplicate)));
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Type_Mouvement_Interne_List item)
        {
            var itemDb = await DataAccessService.Current.Type_Mouvement_InterneDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            var itemUpdate = itemDb;
			return  await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_Mouvement_InterneEditItemViewModel(itemUpdate)));
        }
        protected override async Task<bool?> DeleteAsync(Vue_Type_Mouvement_Interne_List item)
        {
            // Deletion uses only the row's Identifiant, and the store's nullable bool result is
            // returned as is.
            var result = await DataAccessService.Current.Type_Mouvement_InterneDataStore.DeleteEntityAsync(item.Identifiant);
			return result;
        }
        protected override async Task<Dictionary<String, int>> PossibiliteSuppressionAsync(Dictionary<String, int> listAssociations, Vue_Type_Mouvement_Interne_List item)
		{
			var AssociationsList = listAssociations;
            // Counts the internal movement details linked to the type. With four of them, the
            // caller's dictionary gains ("Mouvement(s) Interne", 4), and a null result gives 0.
            // The same dictionary instance is returned, and Dictionary.Add throws if the key
            // exists.
            var dataDetails_Mouvment_Interne = await DataAccessService.Current.Type_Mouvement_InterneDataStore.GetDetails_Mouvment_InterneAsync(item);
            AssociationsList.Add("Mouvement(s) Interne",  dataDetails_Mouvment_Interne?.Count() ?? 0);
            return listAssociations;
		}       
    }
    
}
