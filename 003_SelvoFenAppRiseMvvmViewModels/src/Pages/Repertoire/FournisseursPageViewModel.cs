/*
 * Drives the supplier list page on top of the generic CRUD page base, supplying the row key, a
 * loader for one view item by id, permission keys for add/edit/delete, and the async hooks that
 * list, add, duplicate, edit and delete rows. Listing loads every supplier view item from the
 * supplier data store and drops those flagged as laboratories. Add, duplicate and edit all return
 * a lazily built enterprise editor tagged with the supplier module. The delete hook fills a
 * dictionary with counts of linked records per category. Archiving asks once for confirmation,
 * flips each selected supplier's Archive flag, logs an automatic chat entry, and then refreshes
 * each updated row.
 */
using FontAwesome.WPF;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using SelvoFen.Strings.Enums;
using SelvoFen.Helpers;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Repertoire
{
    public class FournisseursPageViewModel : CrudPageViewModel<Vue_Fournisseur_List>
    {

        /// <summary>
        /// Maps a list row to the long key the base class works with; here the row's Identifiant.
        /// </summary>
        public override Func<Vue_Fournisseur_List, long> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }
        /// <summary>
        /// Returns a loader that fetches a single supplier view item by id and hands it back boxed
        /// as object.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            return async x => await DataAccessService.Current.FournisseurDataStore.GetViewItemAsync(x);
        }


        /// <summary>
        /// The three key overrides each return a non-null key, naming the create, update and delete
        /// permissions for suppliers.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.C_Fournisseur;
        }

        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.U_Fournisseur;
        }

        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.D_Fournisseur;
        }

        #region CONSTRUCTORS

        public FournisseursPageViewModel() : base(ResourceKeys.Fournisseurs)
        {
            this.EndConstructor();
        }

        #endregion CONSTRUCTORS




        /// <summary>
        /// Registers a single legend entry pairing the archived label with a tomato brush; nothing
        /// is awaited, so the entry is added synchronously.
        /// </summary>
        public async override void SetLegende()
        {
            this.AddLegende("Archivé", Brushes.Tomato);
        }


        //---------------------------------------------------------------------
        // ObservableCollection ouput
        //---------------------------------------------------------------------


        protected override async Task<IEnumerable<Vue_Fournisseur_List>> GetAllItemsAsync(CancellationToken cts)
        {
            // Filtering is done after the fetch: all supplier view items are loaded, then any with
            // IsLaboratoire true are excluded, so laboratory entries never appear on this page.
            return (await DataAccessService.Current.FournisseurDataStore.GetViewItemsAsync()).Where(x => !x.IsLaboratoire); 
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // Task.FromResult wraps an already created lazy wrapper; the editor itself is only
            // built when the factory lambda runs, with null as its item.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new EntrepriseEditItemViewModel(null, ComeFromModuleEntreprise.Fournisseur), false));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Fournisseur_List item)
        {
            // A null row makes the lookup use id 0.
            var b = await DataAccessService.Current.FournisseurDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // The loaded item goes through Cloner.Clone before reaching the editor, whereas
            // EditAsync passes the loaded instance itself.
            var itemDuplicate = Cloner.Clone(b);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new EntrepriseEditItemViewModel(itemDuplicate, ComeFromModuleEntreprise.Fournisseur), false));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Fournisseur_List item)
        {
            var b = await DataAccessService.Current.FournisseurDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // Same reference as b; the editor receives the instance returned by the store.
            var itemUpdate = b;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new EntrepriseEditItemViewModel(itemUpdate, ComeFromModuleEntreprise.Fournisseur), false));
        }

        protected override async Task<bool?> DeleteAsync(Vue_Fournisseur_List item)
        {
            // Returns the store's nullable bool result unchanged to the base class.
            return await DataAccessService.Current.FournisseurDataStore.DeleteEntityAsync(item.Identifiant);
        }


        #region Legacy

        /// <summary>
        /// Dictionary.Add throws if a key already exists, so the incoming dictionary must not
        /// already hold any of these labels; each lookup is awaited in turn, and a null result
        /// counts as 0.
        /// </summary>
        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Fournisseur_List item)
        {

            listAssociations.Add("Analyse(s)", (await DataAccessService.Current.FournisseurDataStore.GetAnalysesAsync(item))?.Count() ?? 0);
            listAssociations.Add("Avoir(s) Fournisseur", (await DataAccessService.Current.FournisseurDataStore.GetAvoir_FournisseursAsync(item))?.Count() ?? 0);
            // Articles only count when their Fournisseur field has a value; e.g. 5 returned with 2
            // lacking it gives 3.
            listAssociations.Add("Article(s)", (await DataAccessService.Current.FournisseurDataStore.GetArticlesAsync(item))?.Where(x => x.Fournisseur.HasValue)?.Count() ?? 0);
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

            return listAssociations;
        }

        #endregion Legacy


        protected override List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>> GetActionsSupplementairesMenuClicDroit()
        {
            List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>> liste = new List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>>();

            // The archive entry is added only when the user holds the special archive permission;
            // otherwise the list comes back empty. The action ignores its argument and works on
            // the current selection.
            if (SecurityService.Current.GetSecurity(SecurityKeys.SPECIAL_Archive_Fournisseur))
            {
                liste.Add(GenerateActionSupplementaire("Archiver/Desarchiver", FontAwesomeIcon.Archive, async x => await ArchiverAsync(), true));
            }

            return liste;
        }



        #region CUSTOM ACTION

        /// <summary>
        /// A null item yields an empty, non-null list, which still reaches the confirmation prompt
        /// in the overload below; the returned ids are discarded.
        /// </summary>
        public static async Task ArchiverAsync(Vue_Fournisseur_List selectedItem)
        {
            var selectedItems = new List<Vue_Fournisseur_List>();
            if (selectedItem != null)
            {
                selectedItems.Add(selectedItem);
            }
            await ArchiverAsync(selectedItems);
        }

        /// <summary>
        /// A null list returns an empty result without prompting; a declined confirmation also
        /// returns an empty list.
        /// </summary>
        public static async Task<List<long>> ArchiverAsync(List<Vue_Fournisseur_List> selectedItems)
        {
            var toReturn = new List<long>();
            if (selectedItems != null)
            {
                var confirm = MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Souhaitez-vous rééllement archiver ou desarchiver cet(ces) Article(s) ?", true);
                if (confirm)
                {
                    await selectedItems?.ForEachAsync(async currentItem =>
                    {
                        var toupdate = await DataAccessService.Current.FournisseurDataStore.GetViewItemAsync(currentItem.Identifiant);
                        // Toggles rather than sets, so in a mixed selection each supplier flips
                        // independently: Archive false becomes true and logs "Archivage", true
                        // becomes false and logs "Desarchivage".
                        toupdate.Archive = !toupdate.Archive;
                        await DataAccessService.Current.FournisseurDataStore.UpdateEntityAsync(toupdate);
                        // The chat entry is linked to the supplier by writing its id into the
                        // chat's Entreprise field.
                        await SelvoFen.Entities_Lists.ChatGenerator.GenerateAndInsertChatAutomatic(toupdate.Archive ? "Archivage" : "Desarchivage", toupdate.Identifiant, (chat, id) => chat.Entreprise = id);
                        // Only suppliers that went through the update are collected, so the caller
                        // refreshes just those rows.
                        toReturn.Add(toupdate.Identifiant);
                    });
                }
            }
            return toReturn;
        }

        protected async Task ArchiverAsync()
        {
            // IsLoading covers only the archive step; it is cleared before the rows are refreshed.
            IsLoading = true;
            var selectedIds = await ArchiverAsync(SelectedItems.ToList());
            IsLoading = false;
            // Each returned id is refreshed individually through the base class rather than
            // reloading the whole list.
            await selectedIds?.ForEachAsync(async x => await base.RefreshList_UpdateItem(x));
        }

        #endregion CUSTOM ACTION
    }
}
