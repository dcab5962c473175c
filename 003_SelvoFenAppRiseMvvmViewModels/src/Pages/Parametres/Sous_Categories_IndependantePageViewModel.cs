/*
 * Binds the generic CrudPageViewModel to Sous_Categorie_Independante records, using
 * DataAccessService.Current.Sous_Categorie_IndependanteDataStore for listing, single-row fetches
 * and deletion. Rows are Vue_Sous_Categorie_Independante_List items identified by their Int64
 * Identifiant. Edit and duplicate read the row again by that identifier and wrap a
 * Sous_Categorie_IndependanteEditItemViewModel in a LazyViewModel. The delete check uses a
 * separate Sous_Categorie_Independante_Base_ArticleDataStore and looks up linked articles by
 * identifier; the other pages instead pass the row cast to its entity type.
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
    public class Sous_Categories_IndependantePageViewModel :
       CrudPageViewModel<Vue_Sous_Categorie_Independante_List>
    {
        public override Func<Vue_Sous_Categorie_Independante_List, Int64> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }
        public override Func<Int64, Task<Object>> AccesToGetViewItemFuncOfDatastore()
        {
            return async x => { return await DataAccessService.Current.Sous_Categorie_IndependanteDataStore.GetViewItemAsync(x); };
        }
        /// <summary>
        /// Add, edit and delete each map to their own Sous_Categorie_Independante security key; the
        /// return type is nullable, but none of these overrides returns null.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.AddSous_Categorie_Independante;
        }
        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.EditSous_Categorie_Independante;
        }
        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.DeleteSous_Categorie_Independante;
        }
        /// <summary>
        /// Built like the other parameter pages: a title resource key, a null second argument, then
        /// EndConstructor.
        /// </summary>
        public Sous_Categories_IndependantePageViewModel() : base(ResourceKeys.ScreenTitleSous_Categories_Independante, null) { EndConstructor(); }

        #region Reference
        #endregion

        #region Reset
        #endregion

        #region CRUD
        protected override async Task<IEnumerable<Vue_Sous_Categorie_Independante_List>> GetAllItemsAsync(CancellationToken cts)
        {
            // Returns every row that the store's GetViewItemsAsync yields; nothing filters the
            // list here.
            return await DataAccessService.Current.Sous_Categorie_IndependanteDataStore.GetViewItemsAsync();
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Sous_Categorie_IndependanteEditItemViewModel(null), false));
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Sous_Categorie_Independante_List item)
        {
            // When item is null, identifier 0 is used; the row is always fetched again from the
            // store before it is cloned.
            Vue_Sous_Categorie_Independante_List itemToDuplicate = await DataAccessService.Current.Sous_Categorie_IndependanteDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            Sous_Categorie_Independante itemDuplicate = itemToDuplicate.Clone<Vue_Sous_Categorie_Independante_List>();

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Sous_Categorie_IndependanteEditItemViewModel(itemDuplicate), false));
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Sous_Categorie_Independante_List item)
        {
            Vue_Sous_Categorie_Independante_List itemToUpdate = await DataAccessService.Current.Sous_Categorie_IndependanteDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // There is no Clone here: the edit view model receives the fetched row through its
            // Sous_Categorie_Independante type.
            Sous_Categorie_Independante itemUpdate = itemToUpdate;

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Sous_Categorie_IndependanteEditItemViewModel(itemUpdate), false));
        }
        protected override async Task<Boolean?> DeleteAsync(Vue_Sous_Categorie_Independante_List item)
        {
            // Only the store's Boolean is reported, so this override returns true or false and
            // never null.
            Boolean deleted = await DataAccessService.Current.Sous_Categorie_IndependanteDataStore.DeleteEntityAsync(item.Identifiant);

            return deleted;
        }
        protected override async Task<Dictionary<String, Int32>> PossibiliteSuppressionAsync(Dictionary<String, Int32> listAssociations, Vue_Sous_Categorie_Independante_List item)
        {
            // Only linked articles are counted, under the single label Article(s). A null result
            // counts as 0, and Dictionary.Add throws if that label is already in the caller's
            // dictionary. Example: 5 linked items gives Article(s) 5.
            var article = await DataAccessService.Current.Sous_Categorie_Independante_Base_ArticleDataStore.GetItemsLeftAsync(item.Identifiant);
            listAssociations.Add("Article(s)", article != null ? article.Count() : 0);

            return listAssociations;
        }
        #endregion
    }
}
