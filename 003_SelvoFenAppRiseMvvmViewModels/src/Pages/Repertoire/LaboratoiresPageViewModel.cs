/*
 * Configures a CRUD page that lists only laboratory suppliers by overriding hooks of
 * CrudPageViewModel<Vue_Fournisseur_List>. Every data call goes through
 * DataAccessService.Current.FournisseurDataStore. The list is that store's view items filtered on
 * IsLaboratoire. Add, duplicate and edit each return a LazyViewModel whose factory builds an
 * EntrepriseEditItemViewModel tagged ComeFromModuleEntreprise.Laboratoire. Delete works by
 * Identifiant, and PossibiliteSuppressionAsync fills a label-to-count map of records linked to the
 * supplier.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Controls;
using Telerik.Windows.Data;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Repertoire
{
    /// <summary>
    /// Laboratories are read from the supplier store, and in this class two things set them apart
    /// from other suppliers: the IsLaboratoire filter and the Laboratoire origin passed to the edit
    /// view model.
    /// </summary>
    public class LaboratoiresPageViewModel : CrudPageViewModel<Vue_Fournisseur_List>
    {
        #region FuncToGetIdentifier

        /// <summary> Func to get identifier from item </summary>
        public override Func<Vue_Fournisseur_List, long> FuncToGetIdentifier()
        {
            // The key is the row's Identifiant, the same value that DuplicateAsync, EditAsync and
            // DeleteAsync pass to the store.
            return new Func<Vue_Fournisseur_List, long>(x => x.Identifiant);
        }

        #endregion FuncToGetIdentifier

        #region AccesToGetViewItemFuncOfDatastore

        /// <summary> Acces to Func GetViewItem() of datastore </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            // The awaited store result is returned as object so the delegate fits the Task<object>
            // signature of the override; the id goes through unchanged.
            return new Func<long, Task<object>>(async x => await DataAccessService.Current.FournisseurDataStore.GetViewItemAsync(x));
        }

        #endregion AccesToGetViewItemFuncOfDatastore

        #region Securite

        /// <summary> Get SecurityKey to add </summary>
        /// <returns> SecurityKey </returns>
        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.AddLaboratoire;
        }

        /// <summary> Get SecurityKey to edit </summary>
        /// <returns> SecurityKey </returns>
        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.ModifyLaboratoire;
        }

        /// <summary> Get SecurityKey to delete </summary>
        /// <returns> SecurityKey </returns>
        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.DeleteLaboratoire;
        }

        #endregion Securite

        #region Constructors

        /// <summary> Constructor with parameters </summary>
        public LaboratoiresPageViewModel() : base(ResourceKeys.Laboratoire, null)
        {
            EndConstructor();
        }

        #endregion Constructors

        #region CreateQuerablesItemsAsync

        /// <summary> Get items function</summary>
        /// <param name="cts"> Task cancellation token </param>
        protected override async Task<IEnumerable<Vue_Fournisseur_List>> GetAllItemsAsync(CancellationToken cts)
        {
            // The whole supplier view list is fetched, then narrowed with Where on IsLaboratoire.
            // Where is deferred, so the filter runs each time the returned sequence is enumerated.
            return (await DataAccessService.Current.FournisseurDataStore.GetViewItemsAsync())
                .Where(x => x.IsLaboratoire);
        }

        #endregion CreateQuerablesItemsAsync

        #region Adders

        /// <summary> Add function (Bt_Add clic action) </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // Passes null as the item, unlike DuplicateAsync and EditAsync, which pass a fetched
            // one. The factory lambda is only stored, so the view model is built when
            // LazyViewModel invokes it; Task.FromResult just wraps the ready wrapper for the async
            // signature.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new EntrepriseEditItemViewModel(null, ComeFromModuleEntreprise.Laboratoire), false));
        }

        #endregion Adders

        #region Duplicaters

        /// <summary> Duplicate function (Bt_Duplicate clic action) </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Fournisseur_List item)
        {
            // A null row maps to id 0 through ?? before the lookup, so the store is asked for id 0
            // rather than this line throwing.
            var itemRead = await DataAccessService.Current.FournisseurDataStore.GetViewItemAsync((item?.Identifiant ?? 0));
            // Unlike EditAsync, the edit view model receives the result of Cloner.Clone rather
            // than the fetched object.
            var itemDuplicate = Cloner.Clone(itemRead);
            // The lambda captures itemDuplicate, so whenever LazyViewModel runs it, the view model
            // gets that same cloned instance.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new EntrepriseEditItemViewModel(itemDuplicate, ComeFromModuleEntreprise.Laboratoire), false));
        }

        #endregion Duplicaters

        #region Editers

        /// <summary> Edit function (Bt_Edit clic action) </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Fournisseur_List item)
        {
            var itemRead = await DataAccessService.Current.FournisseurDataStore.GetViewItemAsync((item?.Identifiant ?? 0));
            // itemUpdate is the same reference as itemRead and no clone is made, so the edit view
            // model works on the object returned by the store.
            var itemUpdate = itemRead;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new EntrepriseEditItemViewModel(itemUpdate, ComeFromModuleEntreprise.Laboratoire), false));
        }

        #endregion Editers

        #region Deleter

        /// <summary> Delete clic action </summary>
        protected override async Task<bool?> DeleteAsync(Vue_Fournisseur_List item)
        {
            // item is dereferenced without a null check, so callers must pass a non-null row. The
            // store's nullable bool is returned as is.
            var response = await DataAccessService.Current.FournisseurDataStore.DeleteEntityAsync(item.Identifiant);
            return response;
        }

        #endregion Deleter

        #region PossibiliteSuppression

        /// <summary> Method to context check for delete</summary>
        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Fournisseur_List item)
        {
            // Each store query is awaited in turn, so the counts are gathered one after another. A
            // null sequence counts as 0: if GetAnalysesAsync returned null and GetLotsAsync
            // returned three lots, the map gets Analyse(s) = 0 and Lot(s) = 3. Dictionary.Add
            // throws ArgumentException on a key that is already present, so the incoming map must
            // not hold any of these labels.
            listAssociations.Add("Analyse(s)", (await DataAccessService.Current.FournisseurDataStore.GetAnalysesAsync(item))?.Count() ?? 0);
            listAssociations.Add("Avoir(s) Fournisseur", (await DataAccessService.Current.FournisseurDataStore.GetAvoir_FournisseursAsync(item))?.Count() ?? 0);
            // Only articles whose Fournisseur is set are counted. With five articles, two of them
            // with a null Fournisseur, the entry is 3.
            listAssociations.Add("Article(s)", (await DataAccessService.Current.FournisseurDataStore.GetArticlesAsync(item))?.Where(x => x.Fournisseur != null)?.Count() ?? 0);
            listAssociations.Add("Bulletin d'Analyse(s)", (await DataAccessService.Current.FournisseurDataStore.GetBulletin_AnalysesAsync(item))?.Count() ?? 0);
            listAssociations.Add("Commande(s) Fournisseur", (await DataAccessService.Current.FournisseurDataStore.GetCommande_FournisseursAsync(item))?.Count() ?? 0);
            listAssociations.Add("Conteneur(s)", (await DataAccessService.Current.FournisseurDataStore.GetConteneursAsync(item))?.Count() ?? 0);
            listAssociations.Add("Conteneur(s) (Transitaire)", (await DataAccessService.Current.FournisseurDataStore.GetTransitairesAsync(item))?.Count() ?? 0);
            listAssociations.Add("Contrat(s) Achat", (await DataAccessService.Current.FournisseurDataStore.GetContrat_AchatsAsync(item))?.Count() ?? 0);
            listAssociations.Add("Facture(s) Fournisseur", (await DataAccessService.Current.FournisseurDataStore.GetFacture_FournisseursAsync(item))?.Count() ?? 0);
            listAssociations.Add("Groupe(s) d'Entreprise", (await DataAccessService.Current.FournisseurDataStore.GetGroupesAsync(item))?.Count() ?? 0);
            listAssociations.Add("Lot(s)", (await DataAccessService.Current.FournisseurDataStore.GetLotsAsync(item))?.Count() ?? 0);
            listAssociations.Add("Ordre de Transport Contenu(s)", (await DataAccessService.Current.FournisseurDataStore.GetOrdre_Transport_ContenusAsync(item))?.Count() ?? 0);
            listAssociations.Add("Plan(s) de Contrôle", (await DataAccessService.Current.FournisseurDataStore.GetPlan_ControlesAsync(item))?.Count() ?? 0);
            listAssociations.Add("Suivi(s) Commercial", (await DataAccessService.Current.FournisseurDataStore.GetSuivi_CommercialsAsync(item))?.Count() ?? 0);
            listAssociations.Add("Depôt(s) Palette", (await DataAccessService.Current.FournisseurDataStore.GetDepot_PalettesAsync(item))?.Count() ?? 0);
            listAssociations.Add("Contrat de Vente Contenu(s)(Transport Fournisseur => SELLEVIO)", (await DataAccessService.Current.FournisseurDataStore.GetDetail_Contrat_Vente_Transport1Async(item))?.Count() ?? 0);
            listAssociations.Add("Contrat de Vente Contenu(s) (Transport Fournisseur/Depot => Client)", (await DataAccessService.Current.FournisseurDataStore.GetDetail_Contrat_Vente_Transport2Async(item))?.Count() ?? 0);
            listAssociations.Add("Ordre(s) Transport (Transporteur)", (await DataAccessService.Current.FournisseurDataStore.GetOrdre_TransportsAsync(item))?.Count() ?? 0);
            listAssociations.Add("Tarif(s) Transport", (await DataAccessService.Current.FournisseurDataStore.GetTarif_TransportsAsync(item))?.Count() ?? 0);
            // The dictionary passed in is returned itself, now with nineteen added entries.
            return listAssociations;
        }

        #endregion PossibiliteSuppression
    }
}
