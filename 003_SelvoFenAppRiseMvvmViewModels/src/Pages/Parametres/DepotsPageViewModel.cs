/*
 * Supplies the depot-specific parts of the generic CRUD page it derives from: loading the list,
 * reading one row by identifier, the add/edit/delete security keys, building edit view models,
 * deleting, and counting linked records before a delete. Every data operation goes through
 * DataAccessService.Current.DepotDataStore, the only state the overrides share. Add, duplicate and
 * edit each return a LazyViewModel that wraps a factory for DepotEditItemViewModel. Duplicate
 * clones a freshly fetched row, while edit passes the fetched row on without a Cloner call.
 * PossibiliteSuppressionAsync adds eleven per-relation counts to the caller's dictionary and hands
 * that same dictionary back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Strings.Enums;
using ReactiveUI;
namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
    using Helpers = SelvoFen.Helpers;
    /// <summary>
    /// List rows are Vue_Depot_List view records, and the edit paths assign them to Depot entities
    /// before handing them to the edit view model.
    /// </summary>
    public class DepotsPageViewModel : CrudPageViewModel<Vue_Depot_List>
    {
        #region 1. Champs

        #endregion

        #region 2. Constructeurs
        public DepotsPageViewModel()
            : base()
        {
            EndConstructor();
        }
        #endregion

        #region 6. Propriétés virtuelles
        /// <summary>
        /// Key selector that the base uses to identify a row by its long Identifiant.
        /// </summary>
        public override Func<Vue_Depot_List, long> FuncToGetIdentifier()
            => x => x.Identifiant;

        /// <summary>
        /// The store result comes back typed as object, so the caller loses its static
        /// Vue_Depot_List type.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
            => async x => { return await DataAccessService.Current.DepotDataStore.GetViewItemAsync(x); };

        public override SecurityKeys? GetSecurityKey_Add()
            => SecurityKeys.Depot_Ajouter;

        public override SecurityKeys? GetSecurityKey_Edit()
            => SecurityKeys.Depot_Editer;

        public override SecurityKeys? GetSecurityKey_Delete()
            => SecurityKeys.Depot_Supprimer;
        #endregion

        #region 9 TRAITEMENTS      
        protected override async Task<IEnumerable<Vue_Depot_List>> GetAllItemsAsync(CancellationToken cts)
        {
            return await DataAccessService.Current.DepotDataStore.GetViewItemsAsync();
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new DepotEditItemViewModel(), false));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Depot_List item)
        {
            // A null item becomes a lookup of identifier 0, and the row is read again from the
            // store instead of reusing the list instance.
            Vue_Depot_List itemToDuplicate = await DataAccessService.Current.DepotDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // Cloning happens now, before the lambda below is created, so the factory captures a
            // copy that already exists; the assignment needs the clone result to be assignable to
            // Depot.
            Depot itemDuplicate = Helpers.Cloner.Clone(itemToDuplicate);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new DepotEditItemViewModel(itemDuplicate), false));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Depot_List item)
        {
            Vue_Depot_List itemToUpdate = await DataAccessService.Current.DepotDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // Unlike duplicate, no Cloner call is made: the fetched row is assigned straight to
            // Depot and captured by the factory.
            Depot itemUpdate = itemToUpdate;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new DepotEditItemViewModel(itemUpdate), false));
        }

        protected override async Task<bool?> DeleteAsync(Vue_Depot_List item)
        {
            // item is dereferenced without a null check, so it must be non-null here, unlike in
            // edit and duplicate; the bool result is widened to bool?.
            bool result = await DataAccessService.Current.DepotDataStore.DeleteEntityAsync(item.Identifiant);
            return result;
        }

        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Depot_List item)
        {
            // The eleven queries are awaited one after another, and a null result counts as 0. Add
            // throws if the caller's dictionary already holds one of these labels. Example: a
            // depot with two palettes and no other links adds eleven entries, with Palette(s)=2
            // and the rest 0.
            listAssociations.Add("Adresse(s) Dépôt", (await DataAccessService.Current.DepotDataStore.GetAdresse_DepotsAsync(item))?.Count() ?? 0);
            listAssociations.Add("Commande(s) Fournisseur", (await DataAccessService.Current.DepotDataStore.GetCommandes_FournisseurAsync(item))?.Count() ?? 0);
            listAssociations.Add("Commande(s) Client", (await DataAccessService.Current.DepotDataStore.GetCommandes_ClientAsync(item))?.Count() ?? 0);
            listAssociations.Add("Contrat(s) de Vente", (await DataAccessService.Current.DepotDataStore.GetContrat_VentesAsync(item))?.Count() ?? 0);
            listAssociations.Add("Mouvement(s) Interne IN", (await DataAccessService.Current.DepotDataStore.GetDetails_Mouvement_Interne_INAsync(item))?.Count() ?? 0);
            listAssociations.Add("Mouvement(s) Interne OUT", (await DataAccessService.Current.DepotDataStore.GetDetails_Mouvement_Interne_OUTAsync(item))?.Count() ?? 0);
            listAssociations.Add("Inventaire(s)", (await DataAccessService.Current.DepotDataStore.GetInventairesAsync(item))?.Count() ?? 0);
            listAssociations.Add("Ordre de Transport Contenu(s) (Chargement)", (await DataAccessService.Current.DepotDataStore.GetDepot_ChargementsAsync(item))?.Count() ?? 0);
            listAssociations.Add("Ordre de Transport Contenu(s) (Livraison)", (await DataAccessService.Current.DepotDataStore.GetDepot_LivraisonsAsync(item))?.Count() ?? 0);
            listAssociations.Add("Palette(s)", (await DataAccessService.Current.DepotDataStore.GetPalettesAsync(item))?.Count() ?? 0);
            listAssociations.Add("Utilisateur(s)", (await DataAccessService.Current.DepotDataStore.GetUtilisateursAsync(item))?.Count() ?? 0);

            return listAssociations;
        }
        #endregion
    }
}
