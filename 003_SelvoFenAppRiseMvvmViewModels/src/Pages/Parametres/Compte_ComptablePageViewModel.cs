/*
 * Connects the Compte_Comptable data store to CrudPageViewModel, so the shared CRUD page can list,
 * open, duplicate and delete Compte_Comptable rows. The overrides say how a row's Identifiant is
 * read, which Compte_Comptable security keys guard add, edit and delete, and which edit view model
 * to create. No state is held here, and every call fetches the store from
 * DataAccessService.Current.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.Strings.Enums;
using ReactiveUI.Fody.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
	public class Compte_ComptablePageViewModel : CrudPageViewModel<Vue_Compte_Comptable_List>
    {
        #region Constructors
        public Compte_ComptablePageViewModel()
            :base(ResourceKeys.Compte_Comptable)
        {
            // Called last, after the base constructor has been given the Compte_Comptable resource
            // key.
            EndConstructor();
        }
        #endregion Constructors
        
        #region Specific Abstracts methods
        public override Func<Vue_Compte_Comptable_List, long> FuncToGetIdentifier() =>
            (x) => x.Identifiant;
       
        /// <summary>
        /// Wraps the single-item lookup as a Func returning object, so the base class can load any
        /// item by its long key.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() =>
            async (x) => await DataAccessService.Current.Compte_ComptableDataStore.GetViewItemAsync(x);
        
        #region Securities
        public override SecurityKeys? GetSecurityKey_Add() =>
            SecurityKeys.Compte_ComptableCreer;

        public override SecurityKeys? GetSecurityKey_Edit() =>
            SecurityKeys.Compte_ComptableModifier;

        public override SecurityKeys? GetSecurityKey_Delete() =>
            SecurityKeys.Compte_ComptableSupprimer;
        #endregion

        #region CRUD
        /// <summary>
        /// The store's list is returned whole, with no filtering.
        /// </summary>
        protected override async Task<IEnumerable<Vue_Compte_Comptable_List>> GetAllItemsAsync(CancellationToken cts) =>
            await DataAccessService.Current.Compte_ComptableDataStore.GetViewItemsAsync();

        /// <summary>
        /// No existing item backs an add, so null is passed, and creation is left to the factory
        /// delegate given to LazyViewModel.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync() =>
            await Task.FromResult(
                new LazyViewModel<ObservableEditItemViewModel>(
                    () => new Compte_ComptableEditItemViewModel(null),
                    false
                )
            );

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Compte_Comptable_List item)
        {
            // Fetches the complete item by identifier rather than reusing the list row, and a null
            // row falls back to identifier 0.
            Vue_Compte_Comptable_List vueCompte_Comptable = await DataAccessService.Current.Compte_ComptableDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // The duplicate view model receives the Cloner.Clone result rather than the fetched
            // instance, unlike EditAsync.
            var itemDuplicate = Cloner.Clone(vueCompte_Comptable);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(
                    () => new Compte_ComptableEditItemViewModel(itemDuplicate),
                    false
                )
            );
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Compte_Comptable_List item)
        {
            var vueCompte_Comptable = await DataAccessService.Current.Compte_ComptableDataStore.GetViewItemAsync(item?.Identifiant ?? 0); 
            var itemUpdate = vueCompte_Comptable; 
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(
                    () => new Compte_ComptableEditItemViewModel(itemUpdate),
                    false
                )
            );
        }
        
        /// <summary>
        /// Deletes by the row's Identifiant and hands back the store's bool? result unchanged.
        /// </summary>
        protected override async Task<bool?> DeleteAsync(Vue_Compte_Comptable_List item) =>
            await DataAccessService.Current.Compte_ComptableDataStore.DeleteEntityAsync(item.Identifiant);

        /// <summary>
        /// Passes the association counts through unchanged, and item is not consulted.
        /// </summary>
        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Compte_Comptable_List item) =>
            listAssociations;
        
        #endregion CRUD
        #endregion
    }
}
