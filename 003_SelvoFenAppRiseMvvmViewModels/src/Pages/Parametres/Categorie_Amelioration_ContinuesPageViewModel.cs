/*
 * Supplies the data and permission hooks that CrudPageViewModel calls for a page of
 * Vue_Categorie_Amelioration_Continue_List rows. Every hook goes through
 * DataAccessService.Current.Categorie_Amelioration_ContinueDataStore, and the class declares no
 * fields of its own. Rows are keyed by Identifiant, and that key is passed back to the store to
 * fetch, duplicate, edit or delete a row. Add, duplicate and edit each return a LazyViewModel
 * holding a factory for Categorie_Amelioration_ContinueEditItemViewModel. Before a delete,
 * PossibiliteSuppressionAsync counts the Amelioration_Continue items linked to the row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using SelvoFen.Entities;
using SelvoFen.Constants;
using SelvoFen.Strings.Enums;
using SelvoFen.App.Services;
using System.Threading;
using SelvoFen.Entities_Lists;
using System.Threading.Tasks;

using SelvoFen.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
    ///<summary>
    ///Gestion de l'ObservableEntity : Categorie_Amelioration_Continue
    ///</summary>
    public class Categorie_Amelioration_ContinuesPageViewModel : CrudPageViewModel<Vue_Categorie_Amelioration_Continue_List>
    {
        #region DataGrid
        /// <summary>
        /// Returns a delegate rather than a value, so the caller can read the long Identifiant from
        /// any list row.
        /// </summary>
        public override Func<Vue_Categorie_Amelioration_Continue_List, long> FuncToGetIdentifier()
        {
           return((x) => x.Identifiant);
        }
        /// <summary>
        /// The delegate awaits the store's GetViewItemAsync for the given identifier and hands the
        /// result back typed as object.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
           return (async (x) => await DataAccessService.Current.Categorie_Amelioration_ContinueDataStore.GetViewItemAsync(x));
        }



        #endregion
        #region Accès Sécurité
        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.CategoriesAmeliorationContinue_Creer;
        }
        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.CategoriesAmeliorationContinue_Modifier;
        }

        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.CategoriesAmeliorationContinue_Supprimer;
        }

        #endregion
        /// <summary>
        /// Gestion de l'ObservableEntity : Categorie_Amelioration_Continue
        /// </summary>
        public Categorie_Amelioration_ContinuesPageViewModel() : base(ResourceKeys.Settings_Categorie_Amelioration_Continue_PageViewModel)
        {
            EndConstructor();
        }


        #region designPattern
        /// <summary>
        /// Every call reads all rows again through GetViewItemsAsync, because this class caches
        /// nothing.
        /// </summary>
        protected override async Task<IEnumerable<Vue_Categorie_Amelioration_Continue_List>> GetAllItemsAsync(CancellationToken cts)
        {
            return await DataAccessService.Current.Categorie_Amelioration_ContinueDataStore.GetViewItemsAsync();
        }

        /// <summary>
        /// The lambda is not run here, so the edit view model is built only when the factory is
        /// invoked. It receives null where EditAsync passes a fetched item.
        /// </summary>
        protected override async Task<Base.LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            return await Task.FromResult<Base.LazyViewModel<ObservableEditItemViewModel>>(
                new Base.LazyViewModel<ObservableEditItemViewModel>(
           () =>
           {

               return new ViewModels.Items.Categorie_Amelioration_ContinueEditItemViewModel(null);
           }));
        }


        protected override async Task<Base.LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Categorie_Amelioration_Continue_List item)
        {
            // A null row falls back to identifier 0, so the store is still queried: a null item
            // leads to GetViewItemAsync(0).
            var toClone = await DataAccessService.Current.Categorie_Amelioration_ContinueDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // Clone() runs now, before the factory exists, so the factory captures the Clone()
            // result and not the object fetched from the store.
            var itemDuplicate = toClone.Clone();
            return await Task.FromResult<Base.LazyViewModel<ObservableEditItemViewModel>>(
                new Base.LazyViewModel<ObservableEditItemViewModel>(
                () => new ViewModels.Items.Categorie_Amelioration_ContinueEditItemViewModel(itemDuplicate)));
        }
    

        protected override async Task<Base.LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Categorie_Amelioration_Continue_List item)
        {
            // Unlike DuplicateAsync, the factory captures the fetched item itself. A null row
            // again queries identifier 0.
            var itemUpdate = await DataAccessService.Current.Categorie_Amelioration_ContinueDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

            return await Task.FromResult<Base.LazyViewModel<ObservableEditItemViewModel>>(
                new Base.LazyViewModel<ObservableEditItemViewModel>(
                () => new ViewModels.Items.Categorie_Amelioration_ContinueEditItemViewModel(itemUpdate)));
        }

        protected override async Task<bool?> DeleteAsync(Vue_Categorie_Amelioration_Continue_List item)
        {
            // Identifiant is read directly, so item must be non-null. The store's nullable result
            // is returned unchanged.
            var x = await DataAccessService.Current.Categorie_Amelioration_ContinueDataStore.DeleteEntityAsync(item.Identifiant);
            return x;
        }

        protected async override Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Categorie_Amelioration_Continue_List item)
        {
            // Adds one entry to the caller's dictionary, holding the linked item count or 0 when
            // the call yields null; 4 linked items give this label the value 4. Dictionary.Add
            // throws if the label is already present.
            listAssociations.Add("Contenu(s) d'Amelioration_Continue(s)", (await DataAccessService.Current.Amelioration_ContinueDataStore.GetItemsOfCategorie_Amelioration_ContinuesAsync(item))?.Count() ?? 0);
            return listAssociations;
        }
        #endregion
    }
}
