/*
 * Provides the list page for control plans (`Vue_Plan_Controle_List` rows) on top of the generic
 * `CrudPageViewModel`. Every read, fetch and delete goes through
 * `DataAccessService.Current.Plan_ControleDataStore`. For add, duplicate and edit it returns a
 * `LazyViewModel` whose factory builds a `Plan_ControleEditItemViewModel`: with null for add, with
 * a cloned full view item for duplicate, and with the fetched item itself for edit. The remaining
 * overrides give the base class the row identifier, an id-based loader and one permission key per
 * action.
 */
#region Using_Directives

using System.Collections.Generic;
using System.Threading.Tasks;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;

#endregion

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Qualite
{
    /// <summary>
    /// Plans_ControlePageViewModel
    /// </summary>
    public class Plans_ControlePageViewModel : CrudPageViewModel<Vue_Plan_Controle_List>
    {
        #region Methodes

        #region Constructeur

        public Plans_ControlePageViewModel() : base(ResourceKeys.Plans_Controle_PageTitle)
        {
            // Runs after the base constructor has received the page title resource key.
            EndConstructor();
        }

        #endregion

        #region Récupérer les éléments

        /// <summary>
        /// The cancellation token is not passed on, so cancelling does not stop this datastore
        /// call.
        /// </summary>
        protected override async Task<IEnumerable<Vue_Plan_Controle_List>> GetAllItemsAsync(System.Threading.CancellationToken cts)
        {
            return await DataAccessService.Current.Plan_ControleDataStore.GetViewItemsAsync();
        }

        #endregion

        #region Actions

        #region Ajouter

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // Null takes the place of an existing item, so the edit view model starts with no
            // source data.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() =>
                new Plan_ControleEditItemViewModel(null)));
        }

        #endregion

        #region Dupliquer

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Plan_Controle_List item)
        {
            // The list row only carries summary columns, so the full view item is reloaded by
            // `Identifiant`. A null row falls back to id 0.
            var itemToRead = await DataAccessService.Current.Plan_ControleDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // The copy is handed to the editor so that changes made there do not touch the
            // instance just loaded.
            var itemDuplicate = Cloner.Clone(itemToRead);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() =>
                new Plan_ControleEditItemViewModel(itemDuplicate)));
        }

        #endregion

        #region Editer

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Plan_Controle_List item)
        {
            var itemToRead = await DataAccessService.Current.Plan_ControleDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // Unlike duplicate, the loaded instance itself goes to the editor.
            var itemUpdate = itemToRead;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() =>
                new Plan_ControleEditItemViewModel(itemUpdate)));
        }

        #endregion

        #region Supprimer

        protected override async Task<bool?> DeleteAsync(Vue_Plan_Controle_List item)
        {
            // The datastore's nullable result is returned unchanged, so null and false pass
            // through to the base class as they are.
            var deleteResult = await DataAccessService.Current.Plan_ControleDataStore.DeleteEntityAsync(item.Identifiant);
            return deleteResult;
        }

        #endregion

        /// <summary>
        /// Key selector the base class can use to match rows by `Identifiant`.
        /// </summary>
        public override System.Func<Vue_Plan_Controle_List, long> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }

        /// <summary>
        /// Loads one view item by id and returns it typed as object, for base-class code that is
        /// not tied to this row type.
        /// </summary>
        public override System.Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            return async x => await DataAccessService.Current.Plan_ControleDataStore
                .GetViewItemAsync(x);
        }

        /// <summary>
        /// The add, edit and delete actions each map to their own `Plan_Controle` security key.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.Plan_Controle_ADD;
        }
        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.Plan_Controle_EDIT;
        }
        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.Plan_Controle_DELETE;
        }

        #endregion

        #endregion
    }
}
