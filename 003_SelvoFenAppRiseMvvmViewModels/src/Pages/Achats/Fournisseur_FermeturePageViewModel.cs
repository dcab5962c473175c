/*
 * Drives the CRUD page for supplier closings on top of CrudPageViewModel, typed by the
 * Vue_Fournisseur_Fermeture_List row. The overrides at the top tell the base how to identify a
 * row, how to fetch one row by identifier, and which security key guards add, edit and delete.
 * Rows are loaded in full from Fournisseur_FermetureDataStore. Add, duplicate and edit each return
 * a LazyViewModel whose factory builds a Fournisseur_FermetureEditItemViewModel. Delete goes to
 * the store by identifier, and the deletion check returns the association counts it was given
 * unchanged.
 */
using System.Threading;
using System.Threading.Tasks;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using ReactiveUI;
using System;
using System.Collections;
using System.Collections.Generic;
using SelvoFen.Strings.Enums;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Achats
{
    public class Fournisseur_FermeturePageViewModel : CrudPageViewModel<Vue_Fournisseur_Fermeture_List>
    {

      	#region Accès aux propriétés abstraites

        /// <summary>
        /// Rows are keyed by their Identifiant.
        /// </summary>
        public override Func<Vue_Fournisseur_Fermeture_List, long> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }
        
        /// <summary>
        /// The fetched row comes back as dynamic, so its members are resolved at run time.
        /// </summary>
        public override Func<long, Task<dynamic>> AccesToGetViewItemFuncOfDatastore()
        {
            return async (x) => await DataAccessService.Current.Fournisseur_FermetureDataStore.GetViewItemAsync(x);
        }


        /// <summary>
        /// Each operation has its own security key: add, edit and delete are checked separately.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.TableFermeture_Fournisseur_Ajouter;
        }

        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.TableFermeture_Fournisseur_Modifier;
        }

        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.TableFermeture_Fournisseur_Supprimer;
        }

		#endregion


        /// <summary>
        /// The resource key is handed to the base as the page label.
        /// </summary>
        public Fournisseur_FermeturePageViewModel()
          : base(Strings.Enums.ResourceKeys.Libelle_Table_Fournisseur_Fermeture)
        {
          EndConstructor();
        }

        #region Chargement items

        /// <summary>
        /// All rows are requested with no filter.
        /// </summary>
        protected override async Task<IEnumerable<Vue_Fournisseur_Fermeture_List>> GetAllItemsAsync(CancellationToken cts)
        {
          return await DataAccessService.Current.Fournisseur_FermetureDataStore.GetViewItemsAsync();
        }

        #endregion
    
        #region AddOrDuplicateOrEditItemAsync
        /// <summary>
        /// No row is fetched for a new item. The factory builds an empty edit view model.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Fournisseur_FermetureEditItemViewModel()));
        }
        
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Fournisseur_Fermeture_List item)
        {
            // A null item gives identifier 0, and that value is still sent to the store.
            var itemDepuisBase = await DataAccessService.Current.Fournisseur_FermetureDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

            // Duplicate passes the result of Clone() to the edit view model. Edit passes the
            // fetched row itself. That is the only difference between the two paths.
            var itemDuplicate = itemDepuisBase.Clone();

            // Task.FromResult wraps a value that is already available, so this await completes at
            // once.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Fournisseur_FermetureEditItemViewModel(itemDuplicate)));
        }
        
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Fournisseur_Fermeture_List item)
        {
            var itemDepuisBase = await DataAccessService.Current.Fournisseur_FermetureDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // The fetched row is used as-is for editing.
            var itemUpdate = itemDepuisBase;

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Fournisseur_FermetureEditItemViewModel(itemUpdate)));
        }
        #endregion
    
        #region DeleteAsync

        /// <summary>
        /// The store's nullable result is returned as it is.
        /// </summary>
        protected override async Task<bool?> DeleteAsync(Vue_Fournisseur_Fermeture_List item)
        {
            var result = await DataAccessService.Current.Fournisseur_FermetureDataStore.DeleteEntityAsync(item.Identifiant);
            return result;
        }

        #endregion

        #region Supprimer

        /// <summary>
        /// The association counts come back unchanged, so this type adds no blocking associations
        /// of its own.
        /// </summary>
        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Fournisseur_Fermeture_List item)
        {
            return listAssociations;
        }

        #endregion



    }
}
