/*
 * Supplies the data and permission hooks that CrudPageViewModel calls for a page of
 * Vue_Categorie_List rows. All data goes through DataAccessService.Current.CategorieDataStore, and
 * the class keeps no fields. Rows are keyed by Identifiant, which is passed back to the store to
 * fetch, duplicate, edit or delete. Add, duplicate and edit each return a LazyViewModel whose
 * factory builds CategorieEditItemViewModel. PossibiliteSuppressionAsync fills a dictionary with
 * counts of four kinds of linked records before a delete.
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
    ///Gestion de l'ObservableEntity : Categorie
    ///</summary>
    public class CategoriesPageViewModel : CrudPageViewModel<Vue_Categorie_List>
    {
        #region DataGrid
        /// <summary>
        /// The delegate reads a row's long Identifiant, the same key that the fetch and delete
        /// calls below send to the store.
        /// </summary>
        public override Func<Vue_Categorie_List, long> FuncToGetIdentifier()
        {
           return((x) => x.Identifiant);
        }
        /// <summary>
        /// Wraps the store's GetViewItemAsync so the caller can fetch one item by identifier and
        /// get it back as object.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
           return (async (x) => await DataAccessService.Current.CategorieDataStore.GetViewItemAsync(x));
        }



        #endregion
        #region Accès Sécurité
        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.CategoriesHomePage_Creer;
        }
        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.CategoriesHomePage_Editer;
        }

        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.CategoriesHomePage_Supprimer;
        }

        #endregion
        /// <summary>
        /// Gestion de l'ObservableEntity : Categorie
        /// </summary>
        public CategoriesPageViewModel() : base(ResourceKeys.Settings_Categories_PageViewModel)
        {
            EndConstructor();
        }


        #region designPattern
        protected override async Task<IEnumerable<Vue_Categorie_List>> GetAllItemsAsync(CancellationToken cts)
        {
            return await DataAccessService.Current.CategorieDataStore.GetViewItemsAsync();
        }

        /// <summary>
        /// The lambda defers construction of CategorieEditItemViewModel until the factory is
        /// invoked. Here it receives null, while EditAsync gives it a fetched item.
        /// </summary>
        protected override async Task<Base.LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            return await Task.FromResult<Base.LazyViewModel<ObservableEditItemViewModel>>(
                new Base.LazyViewModel<ObservableEditItemViewModel>(
           () =>
           {

               return new ViewModels.Items.CategorieEditItemViewModel(null);
           }));
        }


        protected override async Task<Base.LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Categorie_List item)
        {
            // With a null row, item?.Identifiant ?? 0 yields 0, so GetViewItemAsync(0) is called.
            var toClone = await DataAccessService.Current.CategorieDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // Clone() is called before the factory is built, so the factory captures the Clone()
            // result rather than the store's object.
            var itemDuplicate = toClone.Clone();
            return await Task.FromResult<Base.LazyViewModel<ObservableEditItemViewModel>>(
                new Base.LazyViewModel<ObservableEditItemViewModel>(
                () => new ViewModels.Items.CategorieEditItemViewModel(itemDuplicate)));
        }
    

        protected override async Task<Base.LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Categorie_List item)
        {
            // The fetched object itself goes to the edit view model, with no Clone() step as in
            // DuplicateAsync.
            var itemUpdate = await DataAccessService.Current.CategorieDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

            return await Task.FromResult<Base.LazyViewModel<ObservableEditItemViewModel>>(
                new Base.LazyViewModel<ObservableEditItemViewModel>(
                () => new ViewModels.Items.CategorieEditItemViewModel(itemUpdate)));
        }

        protected override async Task<bool?> DeleteAsync(Vue_Categorie_List item)
        {
            // item.Identifiant is read with no null check, so a non-null row is required.
            var x = await DataAccessService.Current.CategorieDataStore.DeleteEntityAsync(item.Identifiant);
            return x;
        }

        protected async override Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Categorie_List item)
        {
            // All four entries below follow the same pattern: label to record count, with 0 when a
            // store call returns null.
            listAssociations.Add("Adresse(s) Dépôt", (await DataAccessService.Current.CategorieDataStore.GetAdresse_DepotsAsync(item))?.Count() ?? 0);
            // The calls are awaited one after another, so the four queries run in sequence, not in
            // parallel.
            listAssociations.Add("Article(s)", (await DataAccessService.Current.CategorieDataStore.GetArticlesAsync(item))?.Count() ?? 0);
            listAssociations.Add("Sous Catégorie(s)", (await DataAccessService.Current.CategorieDataStore.GetSous_CategoriesAsync(item))?.Count() ?? 0);
            listAssociations.Add("Veille(s) Sanitaire", (await DataAccessService.Current.CategorieDataStore.GetVeille_SanitairesAsync(item))?.Count() ?? 0);
            // The caller's dictionary instance is returned, and it now holds these four labels.
            // Dictionary.Add throws if any label was already in it.
            return listAssociations;
        }
        #endregion
    }
}
