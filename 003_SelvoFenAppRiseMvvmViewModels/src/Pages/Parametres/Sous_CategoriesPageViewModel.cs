/*
 * Runs the list page for Sous_Categorie records by plugging entity-specific data access into the
 * generic CrudPageViewModel. Every operation goes through
 * DataAccessService.Current.Sous_CategorieDataStore. The page loads the list as
 * Vue_Sous_Categorie_List rows. It re-fetches a single row by Identifiant before editing or
 * duplicating it, and deletes by that same Identifiant. Add, edit and duplicate each return a
 * LazyViewModel wrapping a Sous_CategorieEditItemViewModel. PossibiliteSuppressionAsync counts the
 * related records in four other tables that still refer to a row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

using SelvoFen.Entities_Lists;
using SelvoFen.Strings;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.Strings.Enums;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Helpers;
using SelvoFen.App.Services;
using System.Threading;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
    public class Sous_CategoriesPageViewModel :
       CrudPageViewModel<Vue_Sous_Categorie_List>
    {
        /// <summary>
        /// Each row is identified by its Int64 Identifiant, and EditAsync, DuplicateAsync and
        /// DeleteAsync send that same value back to the data store.
        /// </summary>
        public override Func<Vue_Sous_Categorie_List, Int64> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }
        /// <summary>
        /// Returns a lambda that fetches one view row by identifier from the same store that
        /// GetAllItemsAsync uses; the row comes back typed only as Object.
        /// </summary>
        public override Func<Int64, Task<Object>> AccesToGetViewItemFuncOfDatastore()
        {
            return async x => { return await DataAccessService.Current.Sous_CategorieDataStore.GetViewItemAsync(x); };
        }
        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.AddSous_Categorie;
        }
        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.EditSous_Categorie;
        }
        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.DeleteSous_Categorie;
        }
        /// <summary>
        /// The title comes from the ScreenTitleSous_Categories resource key, and EndConstructor
        /// runs only after the base constructor has finished.
        /// </summary>
        public Sous_CategoriesPageViewModel() : base(ResourceKeys.ScreenTitleSous_Categories, null) { EndConstructor(); }

        #region Reference
        #endregion

        #region Reset
        #endregion

        #region CRUD
        protected override async Task<IEnumerable<Vue_Sous_Categorie_List>> GetAllItemsAsync(CancellationToken cts)
        {
            return await DataAccessService.Current.Sous_CategorieDataStore.GetViewItemsAsync();
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // Passes null instead of an entity, unlike edit and duplicate; the lambda delays
            // creating the edit view model until LazyViewModel invokes it.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Sous_CategorieEditItemViewModel(null), false));
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Sous_Categorie_List item)
        {
            // When item is null, identifier 0 is used, so the store is still queried; the row is
            // always read again from the store rather than taken from the list.
            Vue_Sous_Categorie_List itemToDuplicate = await DataAccessService.Current.Sous_CategorieDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // Duplication works on a Clone of the freshly fetched row, whereas EditAsync passes
            // the fetched row itself.
            Sous_Categorie itemDuplicate = itemToDuplicate.Clone<Vue_Sous_Categorie_List>();

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Sous_CategorieEditItemViewModel(itemDuplicate), false));
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Sous_Categorie_List item)
        {
            Vue_Sous_Categorie_List itemToUpdate = await DataAccessService.Current.Sous_CategorieDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            Sous_Categorie itemUpdate = itemToUpdate;

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Sous_CategorieEditItemViewModel(itemUpdate), false));
        }
        protected override async Task<Boolean?> DeleteAsync(Vue_Sous_Categorie_List item)
        {
            Boolean deleted = await DataAccessService.Current.Sous_CategorieDataStore.DeleteEntityAsync(item.Identifiant);

            return deleted;
        }
        protected override async Task<Dictionary<String, Int32>> PossibiliteSuppressionAsync(Dictionary<String, Int32> listAssociations, Vue_Sous_Categorie_List item)
        {
            var adresse_depot = await DataAccessService.Current.Sous_CategorieDataStore.GetAdresse_DepotsAsync((Sous_Categorie)item);
            // Each label is inserted with Dictionary.Add, which throws if the caller's dictionary
            // already holds that key, and a null result counts as 0. Example: 2 articles and
            // nothing else gives Adresse(s) Dépôt 0, Article(s) 2, Sous Sous Catégorie(s) 0,
            // Veille(s) Sanitaire 0.
            listAssociations.Add("Adresse(s) Dépôt", adresse_depot != null ? adresse_depot.Count() : 0);

            var article = await DataAccessService.Current.Sous_CategorieDataStore.GetArticlesAsync((Sous_Categorie)item);
            listAssociations.Add("Article(s)", article != null ? article.Count() : 0);

            var sous_sous_categorie = await DataAccessService.Current.Sous_CategorieDataStore.GetSous_Sous_CategoriesAsync((Sous_Categorie)item);
            listAssociations.Add("Sous Sous Catégorie(s)", sous_sous_categorie != null ? sous_sous_categorie.Count() : 0);

            var veille_sanitaire = await DataAccessService.Current.Sous_CategorieDataStore.GetVeille_SanitairesAsync((Sous_Categorie)item);
            listAssociations.Add("Veille(s) Sanitaire", veille_sanitaire != null ? veille_sanitaire.Count() : 0);

            return listAssociations;
        }
        #endregion
    }
}
