/*
 * Drives the list page for Suivi_Etiquette records, loaded from the Suivi_Etiquette data store and
 * keyed by Identifiant. Add opens an editor with no row, duplicate opens one on a cloned copy of
 * the row fetched from the store, and edit opens one on the fetched row as is. Delete goes
 * straight to the store by identifier and hands its result back to the base page. Every editor is
 * created inside a LazyViewModel factory instead of when the method runs.
 */
using System.Threading.Tasks;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Strings.Enums;
using System.Collections.Generic;
using SelvoFen.App.Services;
using SelvoFen.App.DataStores;
using System.Threading;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using System;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Extensions;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Qualite
{
    public class Suivi_EtiquettePageViewModel : CrudPageViewModel<Vue_Suivi_Etiquette_List>
    {
        public override Func<Vue_Suivi_Etiquette_List, long> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }

        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            // Reloads one row by identifier and returns it as object, so the generic base can use
            // it without knowing the row type.
            return async x => await DataAccessService.Current.Suivi_EtiquetteDataStore.GetViewItemAsync(x);
        }

        #region GetSecurityKey
        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.Suivi_Etiquette_Ajouter;
        }
        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.Suivi_Etiquette_Editer;
        }
        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.Suivi_Etiquette_Supprimer;
        }
        #endregion

        public Suivi_EtiquettePageViewModel() : base(ResourceKeys.Suivi_Etiquette)
		{
			EndConstructor();
		}

        /// <summary>
        /// Méthode surchargée pour récupérer la liste des items
        /// </summary>
        /// <returns></returns>
        protected override async Task<IEnumerable<Vue_Suivi_Etiquette_List>> GetAllItemsAsync(CancellationToken cts)
        {
            return await DataAccessService.Current.Suivi_EtiquetteDataStore.GetViewItemsAsync();
        }

        /// <summary>
        /// Méthode surchargée pour avoir accès au bouton 'Ajouter'
        /// </summary>
        /// <returns></returns>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // Passing null instead of a row is what separates an add from an edit or duplicate,
            // which both pass a fetched row.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => 
                new Suivi_EtiquetteEditItemViewModel(null)
                ));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Suivi_Etiquette_List item)
        {
            // A null item falls back to identifier 0. Clone is applied to the fetched row before
            // it reaches the editor, while EditAsync hands the fetched row over unchanged.
            var itemDuplicateChargement = await DataAccessService.Current.Suivi_EtiquetteDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            var itemDuplicate = itemDuplicateChargement.Clone();

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() =>
                new Suivi_EtiquetteEditItemViewModel(itemDuplicate)
                ));
        }

        /// <summary>
        /// Méthode surchargée pour avoir accès au bouton 'Editer'
        /// </summary>
        /// <returns></returns>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Suivi_Etiquette_List item)
        {
            // The row is fetched again by identifier, so the editor gets the store's version
            // rather than the list row.
            var itemUpdateChargement = await DataAccessService.Current.Suivi_EtiquetteDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            var itemUpdate = itemUpdateChargement;

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => 
                new Suivi_EtiquetteEditItemViewModel(itemUpdate)
                ));
        }

        /// <summary>
        /// Méthode surchargée pour avoir accès au bouton 'Supprimer'
        /// </summary>
        /// <returns></returns>
        protected override async Task<bool?> DeleteAsync(Vue_Suivi_Etiquette_List item)
        {
            // The store's nullable result is returned unchanged, so the base page receives exactly
            // what DeleteEntityAsync reported.
            var returnDelete = await DataAccessService.Current.Suivi_EtiquetteDataStore.DeleteEntityAsync(item.Identifiant);
            return returnDelete;
        }
    }
}
