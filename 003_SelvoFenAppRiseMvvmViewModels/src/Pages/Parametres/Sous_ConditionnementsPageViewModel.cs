/*
 * Connects the generic CrudPageViewModel to Sous_Conditionnement records through
 * DataAccessService.Current.Sous_ConditionnementDataStore. That store loads the
 * Vue_Sous_Conditionnement_List rows, re-fetches a single row by Identifiant for edit and
 * duplicate, and deletes by the same Identifiant. Each add, edit or duplicate returns a
 * LazyViewModel whose lambda builds a Sous_ConditionnementEditItemViewModel. Before a deletion,
 * PossibiliteSuppressionAsync reports how many articles and health-watch records still refer to
 * the row.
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
    public class Sous_ConditionnementsPageViewModel :
       CrudPageViewModel<Vue_Sous_Conditionnement_List>
    {
        /// <summary>
        /// The Int64 Identifiant is the key used for lookups, edits, duplication and deletion on
        /// this page.
        /// </summary>
        public override Func<Vue_Sous_Conditionnement_List, Int64> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }
        public override Func<Int64, Task<Object>> AccesToGetViewItemFuncOfDatastore()
        {
            // Returns a lambda that fetches one view row by identifier from the same store as the
            // list; the row is returned typed as Object.
            return async x => { return await DataAccessService.Current.Sous_ConditionnementDataStore.GetViewItemAsync(x); };
        }
        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.AddSous_Conditionnement;
        }
        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.EditSous_Conditionnement;
        }
        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.DeleteSous_Conditionnement;
        }
        /// <summary>
        /// The title comes from the ScreenTitleSous_Conditionnements resource key, and
        /// EndConstructor follows the base constructor.
        /// </summary>
        public Sous_ConditionnementsPageViewModel() : base(ResourceKeys.ScreenTitleSous_Conditionnements, null) { EndConstructor(); }

        #region Reference
        #endregion

        #region Reset
        #endregion

        #region CRUD
        protected override async Task<IEnumerable<Vue_Sous_Conditionnement_List>> GetAllItemsAsync(CancellationToken cts)
        {
            return await DataAccessService.Current.Sous_ConditionnementDataStore.GetViewItemsAsync();
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // Passes a null entity, unlike edit and duplicate; the edit view model is created only
            // when LazyViewModel invokes the lambda.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Sous_ConditionnementEditItemViewModel(null), false));
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Sous_Conditionnement_List item)
        {
            // When item is null, identifier 0 is used; the row is read again from the store rather
            // than reused from the list.
            Vue_Sous_Conditionnement_List itemToDuplicate = await DataAccessService.Current.Sous_ConditionnementDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // Duplicate hands over a Clone of the fetched row, while EditAsync hands over the
            // fetched row itself.
            Sous_Conditionnement itemDuplicate = itemToDuplicate.Clone<Vue_Sous_Conditionnement_List>();

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Sous_ConditionnementEditItemViewModel(itemDuplicate), false));
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Sous_Conditionnement_List item)
        {
            Vue_Sous_Conditionnement_List itemToUpdate = await DataAccessService.Current.Sous_ConditionnementDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            Sous_Conditionnement itemUpdate = itemToUpdate;

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Sous_ConditionnementEditItemViewModel(itemUpdate), false));
        }
        protected override async Task<Boolean?> DeleteAsync(Vue_Sous_Conditionnement_List item)
        {
            // Deletes by Identifiant alone and returns the store's Boolean, so the result is never
            // null.
            Boolean deleted = await DataAccessService.Current.Sous_ConditionnementDataStore.DeleteEntityAsync(item.Identifiant);

            return deleted;
        }
        protected override async Task<Dictionary<String, Int32>> PossibiliteSuppressionAsync(Dictionary<String, Int32> listAssociations, Vue_Sous_Conditionnement_List item)
        {
            var article = await DataAccessService.Current.Sous_ConditionnementDataStore.GetArticlesAsync((Sous_Conditionnement)item);
            // A null result counts as 0, and Dictionary.Add throws if a label is already present
            // in the caller's dictionary. Example: 4 articles and 1 health-watch record gives
            // Article(s) 4 and Veille(s) Sanitaire 1.
            listAssociations.Add("Article(s)", article != null ? article.Count() : 0);

            var veille_sanitaire = await DataAccessService.Current.Sous_ConditionnementDataStore.GetVeille_SanitairesAsync((Sous_Conditionnement)item);
            listAssociations.Add("Veille(s) Sanitaire", veille_sanitaire != null ? veille_sanitaire.Count() : 0);

            return listAssociations;
        }
        #endregion
    }
}
