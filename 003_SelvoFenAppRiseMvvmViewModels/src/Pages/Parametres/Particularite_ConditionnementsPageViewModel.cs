/*
 * Backs a CRUD list page for packaging-particularity records, reading every row from the shared
 * data store and building the edit view models for add, duplicate and edit. Add passes null, while
 * duplicate and edit first fetch the full row by identifier. Deletion goes through the same data
 * store, and a count of linked articles is reported beforehand. Add, edit and delete permissions
 * map to three security keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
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
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
    /// <summary>
    /// The generic argument is the list-row type used by every override below.
    /// </summary>
    public class Particularite_ConditionnementsPageViewModel : CrudPageViewModel<Vue_Particularite_Conditionnement_List>
    {
        #region Properties

        #region Implémentations des méthodes abstraites

        /// <inheritdoc cref="PaginationPageViewModel{TEntityList}.FuncToGetIdentifier"/>
        public override Func<Vue_Particularite_Conditionnement_List, long> FuncToGetIdentifier()
        {
            // Each row is keyed by its Identifiant, so two rows with the same value count as the
            // same item.
            return x => x.Identifiant;
        }

        /// <inheritdoc cref="CrudPageViewModel{TEntityList}.AccesToGetViewItemFuncOfDatastore"/>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            // Returns a delegate rather than fetching now; the row it loads comes back typed as
            // object.
            return async (x) => (await (DataAccessService.Current.Particularite_ConditionnementDataStore).GetViewItemAsync(x));
        }

        /// <inheritdoc cref="CrudPageViewModel{TEntityList}.GetSecurityKey_Add"/>
        public override SecurityKeys? GetSecurityKey_Add() { return SecurityKeys.Particularite_ConditionnementsAjout; }
        /// <inheritdoc cref="CrudPageViewModel{TEntityList}.GetSecurityKey_Edit"/>
        public override SecurityKeys? GetSecurityKey_Edit() { return SecurityKeys.Particularite_ConditionnementsModification; }
        /// <inheritdoc cref="CrudPageViewModel{TEntityList}.GetSecurityKey_Delete"/>
        public override SecurityKeys? GetSecurityKey_Delete() { return SecurityKeys.Particularite_ConditionnementsSuppression; }

        #endregion

        #endregion

        #region Init Constructors & Destructors

        /// <summary>
        /// The resource key is handed to the base constructor before anything else runs.
        /// </summary>
        public Particularite_ConditionnementsPageViewModel() : base(ResourceKeys.Particularite_Conditionnements_PluriAdj)
        {
            // Called as the last step, after the base constructor has run.
            EndConstructor();
        }
        #endregion
        
        #region Méthodes

        #region Load & Get

        /// <summary>
        /// Méthode qui permet de récupérer la liste de elements
        /// </summary>
        /// <returns>La liste des elements</returns>
        protected override async Task<IEnumerable<Vue_Particularite_Conditionnement_List>> GetAllItemsAsync(CancellationToken cts)
        {
            // Fetches the full list in a single data-store call.
            return await DataAccessService.Current.Particularite_ConditionnementDataStore.GetViewItemsAsync();
        }

        #endregion

        #region Actions

        #region Ajout

        /// <summary>
        /// Méthode qui permet de créer <see cref="Particularite_ConditionnementEditItemViewModel"/>
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // A null model is passed, which is how the edit view model is told this is a new
            // record; the lambda defers construction until the lazy wrapper invokes it.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Particularite_ConditionnementEditItemViewModel(null), false));
        }

        #endregion

        #region Duplication

        /// <summary>
        /// Méthode qui permet de créer <see cref="Particularite_ConditionnementEditItemViewModel"/>
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Particularite_Conditionnement_List item)
        {
            //On récupère le model complet
            Vue_Particularite_Conditionnement_List itemDuplique = await (DataAccessService.Current.Particularite_ConditionnementDataStore).GetViewItemAsync(item?.Identifiant ?? 0);

            // The row is cloned into a Particularite_Conditionnement, so the edit view model gets
            // this new object instead of the fetched row. If item is null, identifier 0 is
            // requested.
            Particularite_Conditionnement itemDuplicate = Cloner.Clone(itemDuplique);

            // The lambda captures the clone, so a later invocation still uses this same object.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Particularite_ConditionnementEditItemViewModel(itemDuplicate), false));
        }

        #endregion

        #region Edition

        /// <summary>
        /// Méthode qui permet de créer <see cref="Particularite_ConditionnementEditItemViewModel"/>
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Particularite_Conditionnement_List item)
        {
            //On récupère le model complet
            var itemModifie = await (DataAccessService.Current.Particularite_ConditionnementDataStore).GetViewItemAsync(item?.Identifiant ?? 0);
            // Unlike duplication, the fetched row itself is passed in, with no clone.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Particularite_ConditionnementEditItemViewModel(itemModifie), false));
        }

        #endregion

        #region Suppression

        /// <summary>
        /// Méthode qui permet de supprimer l'objet
        /// </summary>
        protected override async Task<bool?> DeleteAsync(Vue_Particularite_Conditionnement_List item)
        {
            // The data store's boolean result decides the outcome.
            if (await (DataAccessService.Current.Particularite_ConditionnementDataStore).DeleteEntityAsync(item.Identifiant))
                return true;

            // Although the return type is bool?, this method only returns true or false, never
            // null.
            return false;
        }

        /// <summary>
        /// Méthode qui permet de trouver les relations existantes pour un élément
        /// </summary>
        /// <param name="listAssociations">Dictionnaire des associations</param>
        /// <param name="item">élément dont on cherche des associations</param>
        /// <returns>Le dictionnaire des associations</returns>
        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Particularite_Conditionnement_List item)
        {
            //Recherche des articles associés à ce Particularite_Conditionnement
            var articles = await DataAccessService.Current.Particularite_ConditionnementDataStore.GetArticlesAsync(item);
            // Dictionary.Add throws if "Article(s)" is already a key, so the incoming dictionary
            // must not contain it. For example, 3 linked articles give "Article(s)" = 3, and a
            // null result gives 0.
            listAssociations.Add("Article(s)", articles != null ? articles.Count() : 0);
            // The dictionary passed in is the one returned, now carrying the extra entry.
            return listAssociations;
        }

        #endregion

        #endregion

        #endregion
    }
}
