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
    /// Settings page for brands. Listing, add, duplicate, edit and delete all go through the brand
    /// data store, and each action is gated by the Marques security keys below.
    /// </summary>
    public class MarquesPageViewModel : CrudPageViewModel<Vue_Marque_List>
    {
        #region Properties

        #region Implémentations des méthodes abstraites

        /// <inheritdoc cref="PaginationPageViewModel{TEntityList}.FuncToGetIdentifier"/>
        public override Func<Vue_Marque_List, long> FuncToGetIdentifier()
        {
            // The list uses Identifiant as the row key. The same value is what the edit, duplicate
            // and delete actions send back to the data store.
            return x => x.Identifiant;
        }

        /// <inheritdoc cref="CrudPageViewModel{TEntityList}.AccesToGetViewItemFuncOfDatastore"/>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            // The item is widened to object so the base class can fetch any entity type through
            // one signature.
            return async (x) => (await (DataAccessService.Current.MarqueDataStore).GetViewItemAsync(x));
        }

        /// <inheritdoc cref="CrudPageViewModel{TEntityList}.GetSecurityKey_Add"/>
        public override SecurityKeys? GetSecurityKey_Add() { return SecurityKeys.MarquesAjout; }
        /// <inheritdoc cref="CrudPageViewModel{TEntityList}.GetSecurityKey_Edit"/>
        public override SecurityKeys? GetSecurityKey_Edit() { return SecurityKeys.MarquesModification; }
        /// <inheritdoc cref="CrudPageViewModel{TEntityList}.GetSecurityKey_Delete"/>
        public override SecurityKeys? GetSecurityKey_Delete() { return SecurityKeys.MarquesSuppression; }

        #endregion

        #endregion

        #region Init Constructors & Destructors

        public MarquesPageViewModel() : base(ResourceKeys.Marques_Pluriel)
        {
            // This stays the last statement of the constructor, so any set-up added to this page
            // should go above it.
            EndConstructor();
        }
        #endregion
        
        #region Méthodes

        #region Load & Get

        /// <summary>
        /// Méthode qui permet de récupérer la liste de elements
        /// </summary>
        /// <returns>La liste des elements</returns>
        protected override async Task<IEnumerable<Vue_Marque_List>> GetAllItemsAsync(CancellationToken cts)
        {
            // The cancellation token is not passed on, so cancelling does not stop this call once
            // it has started.
            return await DataAccessService.Current.MarqueDataStore.GetViewItemsAsync();
        }

        #endregion

        #region Actions

        #region Ajout

        /// <summary>
        /// Méthode qui permet de créer <see cref="MarqueEditItemViewModel"/>
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // A null model makes the editor start with an empty brand. The lambda means the editor
            // is not constructed here.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new MarqueEditItemViewModel(null), false));
        }

        #endregion

        #region Duplication

        /// <summary>
        /// Méthode qui permet de créer <see cref="MarqueEditItemViewModel"/>
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Marque_List item)
        {
            //On récupère le model complet
            Vue_Marque_List itemDuplique = await (DataAccessService.Current.MarqueDataStore).GetViewItemAsync(item?.Identifiant ?? 0);

            // The full view item is fetched first, and only the Cloner result reaches the editor.
            // A null row asks the store for Identifiant 0.
            Marque itemDuplicate = Cloner.Clone(itemDuplique);

            // The editor receives the cloned Marque, not the fetched view item.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new MarqueEditItemViewModel(itemDuplicate), false));
        }

        #endregion

        #region Edition

        /// <summary>
        /// Méthode qui permet de créer <see cref="MarqueEditItemViewModel"/>
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Marque_List item)
        {
            //On récupère le model complet
            var itemModifie = await (DataAccessService.Current.MarqueDataStore).GetViewItemAsync(item?.Identifiant ?? 0);
            // A null row asks the store for Identifiant 0, and the editor is built from whatever
            // the store returns for that key.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new MarqueEditItemViewModel(itemModifie), false));
        }

        #endregion

        #region Suppression

        /// <summary>
        /// Méthode qui permet de supprimer l'objet
        /// </summary>
        protected override async Task<bool?> DeleteAsync(Vue_Marque_List item)
        {
            // The store result is passed through unchanged, so this method never returns null.
            if (await (DataAccessService.Current.MarqueDataStore).DeleteEntityAsync(item.Identifiant))
                return true;

            return false;
        }

        /// <summary>
        /// Méthode qui permet de trouver les relations existantes pour un élément
        /// </summary>
        /// <param name="listAssociations">Dictionnaire des associations</param>
        /// <param name="item">élément dont on cherche des associations</param>
        /// <returns>Le dictionnaire des associations</returns>
        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Marque_List item)
        {
            //Recherche des articles associés à cette Marque
            var articles = await DataAccessService.Current.MarqueDataStore.GetArticlesAsync(item);
            // Dictionary.Add throws if another step already added the key "Article(s)". A null
            // result from the store counts as zero, for example no articles gives "Article(s)" =
            // 0.
            listAssociations.Add("Article(s)", articles != null ? articles.Count() : 0);
            return listAssociations;
        }

        #endregion

        #endregion

        #endregion
    }
}
