/*
 * Makes the shared CrudPageViewModel work with Regroupement_Comptable rows through the
 * Regroupement_ComptableDataStore. The overrides give the base class the key selector, a
 * single-item loader, the list loader, the three Regroupement_Comptable security keys and
 * factories for the add, duplicate and edit view models, plus deletion. Nothing is cached, and
 * each method reads DataAccessService.Current when it runs. Duplicate and edit both reload the
 * item by identifier, but only duplicate hands over a Cloner.Clone result.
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
	public class Regroupement_ComptablePageViewModel : CrudPageViewModel<Vue_Regroupement_Comptable_List>
    {
        #region Constructors
        public Regroupement_ComptablePageViewModel()
            :base(ResourceKeys.Regroupement_Comptable)
        {
            // Runs after the base constructor has received the Regroupement_Comptable resource
            // key.
            EndConstructor();
        }
        #endregion Constructors
        
        #region Specific Abstracts methods
        /// <summary>
        /// Gives the base class a way to read the long key of any list row.
        /// </summary>
        public override Func<Vue_Regroupement_Comptable_List, long> FuncToGetIdentifier() =>
            (x) => x.Identifiant;
       
        /// <summary>
        /// Returns the store's single-item lookup typed as object, so the base class can call it
        /// generically.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() =>
            async (x) => await DataAccessService.Current.Regroupement_ComptableDataStore.GetViewItemAsync(x);
        
        #region Securities
        public override SecurityKeys? GetSecurityKey_Add() =>
            SecurityKeys.Regroupement_ComptableCreer;

        public override SecurityKeys? GetSecurityKey_Edit() =>
            SecurityKeys.Regroupement_ComptableModifier;

        public override SecurityKeys? GetSecurityKey_Delete() =>
            SecurityKeys.Regroupement_ComptableSupprimer;
        #endregion

        #region CRUD
        /// <summary>
        /// Returns every row from the store without filtering.
        /// </summary>
        protected override async Task<IEnumerable<Vue_Regroupement_Comptable_List>> GetAllItemsAsync(CancellationToken cts) =>
            await DataAccessService.Current.Regroupement_ComptableDataStore.GetViewItemsAsync();

        /// <summary>
        /// Passes null to Regroupement_ComptableEditItemViewModel because an add has no existing
        /// item, and the view model is created by the LazyViewModel factory delegate.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync() =>
            await Task.FromResult(
                new LazyViewModel<ObservableEditItemViewModel>(
                    () => new Regroupement_ComptableEditItemViewModel(null),
                    false
                )
            );

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Regroupement_Comptable_List item)
        {
            // Reloads the whole item from the store by identifier, and a null row requests
            // identifier 0.
            Vue_Regroupement_Comptable_List vueRegroupement_Comptable = await DataAccessService.Current.Regroupement_ComptableDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            var itemDuplicate = Cloner.Clone(vueRegroupement_Comptable);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(
                    () => new Regroupement_ComptableEditItemViewModel(itemDuplicate),
                    false
                )
            );
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Regroupement_Comptable_List item)
        {
            // The instance loaded here goes to the edit view model as is, with no clone.
            var vueRegroupement_Comptable = await DataAccessService.Current.Regroupement_ComptableDataStore.GetViewItemAsync(item?.Identifiant ?? 0); 
            var itemUpdate = vueRegroupement_Comptable; 
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(
                    () => new Regroupement_ComptableEditItemViewModel(itemUpdate),
                    false
                )
            );
        }
        
        /// <summary>
        /// Deletes by Identifiant and returns the store's bool? result unchanged.
        /// </summary>
        protected override async Task<bool?> DeleteAsync(Vue_Regroupement_Comptable_List item) =>
            await DataAccessService.Current.Regroupement_ComptableDataStore.DeleteEntityAsync(item.Identifiant);

        /// <summary>
        /// Returns listAssociations as received, with no entries added for item.
        /// </summary>
        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Regroupement_Comptable_List item) =>
            listAssociations;
        
        #endregion CRUD
        #endregion
    }
}
