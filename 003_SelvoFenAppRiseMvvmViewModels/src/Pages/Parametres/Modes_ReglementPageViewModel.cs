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
    /// Settings page for payment methods. Every action goes through the Mode_Reglement data store
    /// and is gated by the Modes_Reglement security keys.
    /// </summary>
    public class Modes_ReglementPageViewModel : CrudPageViewModel<Vue_Mode_Reglement_List>
    {
        #region Properties

        #region Implémentations des méthodes abstraites

        /// <inheritdoc cref="PaginationPageViewModel{TEntityList}.FuncToGetIdentifier"/>
        public override Func<Vue_Mode_Reglement_List, long> FuncToGetIdentifier()
        {
            // Identifiant is the row key. Edit, duplicate and delete all send this value to the
            // data store.
            return x => x.Identifiant;
        }

        /// <inheritdoc cref="CrudPageViewModel{TEntityList}.AccesToGetViewItemFuncOfDatastore"/>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            // Returns the entity as object so the base class can fetch it without knowing its
            // type.
            return async (x) => (await (DataAccessService.Current.Mode_ReglementDataStore).GetViewItemAsync(x));
        }

        /// <inheritdoc cref="CrudPageViewModel{TEntityList}.GetSecurityKey_Add"/>
        public override SecurityKeys? GetSecurityKey_Add() { return SecurityKeys.Modes_ReglementAjout; }
        /// <inheritdoc cref="CrudPageViewModel{TEntityList}.GetSecurityKey_Edit"/>
        public override SecurityKeys? GetSecurityKey_Edit() { return SecurityKeys.Modes_ReglementModification; }
        /// <inheritdoc cref="CrudPageViewModel{TEntityList}.GetSecurityKey_Delete"/>
        public override SecurityKeys? GetSecurityKey_Delete() { return SecurityKeys.Modes_ReglementSuppression; }

        #endregion

        #endregion

        #region Init Constructors & Destructors

        public Modes_ReglementPageViewModel() : base(ResourceKeys.Modes_Reglement_PluriAdj)
        {
            // This stays the last statement of the constructor; put any new initialisation before
            // it.
            EndConstructor();
        }
        #endregion
        
        #region Méthodes

        #region Load & Get

        /// <summary>
        /// Méthode qui permet de récupérer la liste de elements
        /// </summary>
        /// <returns>La liste des elements</returns>
        protected override async Task<IEnumerable<Vue_Mode_Reglement_List>> GetAllItemsAsync(CancellationToken cts)
        {
            // The token received here is not forwarded to the data store call.
            return await DataAccessService.Current.Mode_ReglementDataStore.GetViewItemsAsync();
        }

        #endregion

        #region Actions

        #region Ajout

        /// <summary>
        /// Méthode qui permet de créer <see cref="Mode_ReglementEditItemViewModel"/>
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // Passing null opens the editor for a new payment method. The lambda defers building
            // the editor.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Mode_ReglementEditItemViewModel(null), false));
        }

        #endregion

        #region Duplication

        /// <summary>
        /// Méthode qui permet de créer <see cref="Mode_ReglementEditItemViewModel"/>
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Mode_Reglement_List item)
        {
            //On récupère le model complet
            Vue_Mode_Reglement_List itemDuplique = await (DataAccessService.Current.Mode_ReglementDataStore).GetViewItemAsync(item?.Identifiant ?? 0);

            // The full item is loaded before cloning; a null row requests Identifiant 0. The
            // editor then works on the Cloner result, not on the loaded item.
            Mode_Reglement itemDuplicate = Cloner.Clone(itemDuplique);

            // The cloned Mode_Reglement becomes the editor's model.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Mode_ReglementEditItemViewModel(itemDuplicate), false));
        }

        #endregion

        #region Edition

        /// <summary>
        /// Méthode qui permet de créer <see cref="Mode_ReglementEditItemViewModel"/>
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Mode_Reglement_List item)
        {
            //On récupère le model complet
            var itemModifie = await (DataAccessService.Current.Mode_ReglementDataStore).GetViewItemAsync(item?.Identifiant ?? 0);
            // A null row turns into a request for Identifiant 0, and the editor wraps whatever
            // that request returns.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Mode_ReglementEditItemViewModel(itemModifie), false));
        }

        #endregion

        #region Suppression

        /// <summary>
        /// Méthode qui permet de supprimer l'objet
        /// </summary>
        protected override async Task<bool?> DeleteAsync(Vue_Mode_Reglement_List item)
        {
            // The true or false from the store is returned as is, so this method never returns
            // null.
            if (await (DataAccessService.Current.Mode_ReglementDataStore).DeleteEntityAsync(item.Identifiant))
                return true;

            return false;
        }

        /// <summary>
        /// Méthode qui permet de trouver les relations existantes pour un élément
        /// </summary>
        /// <param name="listAssociations">Dictionnaire des associations</param>
        /// <param name="item">élément dont on cherche des associations</param>
        /// <returns>Le dictionnaire des associations</returns>
        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Mode_Reglement_List item)
        {
            //Recherche des entreprises associés à ce Mode_Reglement
            var entreprises = await DataAccessService.Current.Mode_ReglementDataStore.GetEntreprisesAsync(item);
            // Payment methods are checked against companies, not articles. Add throws if
            // "Entreprise(s)" is already in the dictionary. A null list counts as zero, for
            // example 3 linked companies gives "Entreprise(s)" = 3.
            listAssociations.Add("Entreprise(s)", entreprises != null ? entreprises.Count() : 0);
            return listAssociations;
        }

        #endregion

        #endregion

        #endregion
    }
}
