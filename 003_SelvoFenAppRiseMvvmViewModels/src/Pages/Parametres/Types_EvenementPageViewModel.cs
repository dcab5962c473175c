/*
 * Applies the same CRUD wiring to event types against Type_EvenementDataStore. Listing, add,
 * duplicate, edit and delete all go through that one store. Before a delete, the page counts the
 * commercial follow-ups still linked to the event type. Add, edit and delete each have their own
 * security key.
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
	public  class Types_EvenementPageViewModel : CrudPageViewModel<Vue_Type_Evenement_List>
    {
        public override Func<Vue_Type_Evenement_List, long> FuncToGetIdentifier() 
        {
			// The Identifiant returned here is the same value sent to the store when duplicating,
			// editing and deleting.
			return (x)=>x.Identifiant; 
        }
	    public override Func<long, Task<Object>> AccesToGetViewItemFuncOfDatastore() 
        { 
            return async (x) => await DataAccessService.Current.Type_EvenementDataStore.GetViewItemAsync(x); 
        }

		public override SecurityKeys?  GetSecurityKey_Add() 
		{ 
			return SecurityKeys.Parametre_Type_Evenement_Add; 
		}

		public override SecurityKeys?  GetSecurityKey_Edit() 
		{ 
			return SecurityKeys.Parametre_Type_Evenement_Edit; 
		}

		public override SecurityKeys?  GetSecurityKey_Delete() 
		{ 
			return SecurityKeys.Parametre_Type_Evenement_Delete; 
		}

        /// <summary>
        /// The base constructor receives the page's resource key first, and EndConstructor then
        /// runs as the last step of construction.
        /// </summary>
        public Types_EvenementPageViewModel() : base(ResourceKeys.Type_Evenement)
        {
            EndConstructor();
        }
        protected override async Task<IEnumerable<Vue_Type_Evenement_List>> GetAllItemsAsync(CancellationToken cts)
        {
			// The cancellation token is not forwarded, so cancelling does not interrupt this store
			// call.
			return await DataAccessService.Current.Type_EvenementDataStore.GetViewItemsAsync();			 
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // A new item needs no store access, so the factory is wrapped in an already-completed
            // task. The edit item view model is built only when the lambda is invoked.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_EvenementEditItemViewModel()));
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Type_Evenement_List item)
        {
            var itemDb = await DataAccessService.Current.Type_EvenementDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
			var itemDuplicate = Cloner.Clone(itemDb);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_EvenementEditItemViewModel(itemDuplicate)));
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Type_Evenement_List item)
        {
            var itemDb = await DataAccessService.Current.Type_EvenementDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            var itemUpdate = itemDb;
			return  await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_EvenementEditItemViewModel(itemUpdate)));
        }
        protected override async Task<bool?> DeleteAsync(Vue_Type_Evenement_List item)
        {
            // The store's nullable bool result is passed back as is, and no refetch is done before
            // deleting.
            var result = await DataAccessService.Current.Type_EvenementDataStore.DeleteEntityAsync(item.Identifiant);
			return result;
        }
        protected override async Task<Dictionary<String, int>> PossibiliteSuppressionAsync(Dictionary<String, int> listAssociations, Vue_Type_Evenement_List item)
		{
			var AssociationsList = listAssociations;
            var dataSuivi_Commercials = await DataAccessService.Current.Type_EvenementDataStore.GetSuivi_CommercialsAsync(item);
            // For example, five linked follow-ups add ("Suivi(s) Commercial", 5) to the caller's
            // dictionary; a null store result adds 0.
            AssociationsList.Add("Suivi(s) Commercial",  dataSuivi_Commercials?.Count() ?? 0);
            return listAssociations;
		}       
    }
    
}
