/*
 * Runs the carriers list page on top of CrudPageViewModel. It supplies the row key, a single-row
 * reload, the add/edit/delete security keys, and the full list from the carrier data store.
 * Editors are built lazily as EntrepriseEditItemViewModel in Transporteur mode. Duplicate and edit
 * both re-fetch the row by Identifiant before building the editor. Before a delete,
 * PossibiliteSuppressionAsync fills a label-to-count map of linked records. A right-click action
 * archives every tariff of the selected carriers by ending its validity yesterday, saving it and
 * logging an automatic chat entry.
 */
using FontAwesome.WPF;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Repertoire
{

    public class TransporteursPageViewModel : CrudPageViewModel<Vue_Transporteur_List>
    {
        /// <summary>
        /// Identifiant is the long key that identifies a carrier row for the base page.
        /// </summary>
        public override Func<Vue_Transporteur_List, long> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }

        /// <summary>
        /// Returns a local async function rather than a lambda; it reloads one row by id from the
        /// carrier store and returns it typed as object, matching the Func&lt;long,
        /// Task&lt;object&gt;&gt; signature.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            async Task<object> transporteurTask(long x)
            {
                Vue_Transporteur_List transporteur = await DataAccessService.Current.TransporteurDataStore.GetViewItemAsync(x);
                return transporteur;
            }
            return transporteurTask;
        }

        /// <summary>
        /// Add, edit and delete each return their own Transporteur_* key, never null here.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.Transporteur_Add;
        }

        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.Transporteur_Edit;
        }

        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.Transporteur_Delete;
        }

        /// <summary>
        /// EndConstructor is called last, after the base constructor has received the resource key,
        /// so any setup added here should go above it.
        /// </summary>
        public TransporteursPageViewModel() : base(ResourceKeys.Transporteurs, null)
        {
            EndConstructor();
        }

        /// <summary>
        /// Adds one legend entry pairing the label "Archivé" with the Tomato brush; there is no
        /// await, so the body runs synchronously.
        /// </summary>
        public override async void SetLegende()
        {
            AddLegende("Archivé", Brushes.Tomato);
        }

        /// <summary>
        /// Rows come back in the store's order; no sorting or filtering is applied here.
        /// </summary>
        protected override async Task<IEnumerable<Vue_Transporteur_List>> GetAllItemsAsync(System.Threading.CancellationToken cts)
        {
            return await DataAccessService.Current.TransporteurDataStore.GetViewItemsAsync();
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // A null entity opens the shared company editor empty. Task.FromResult only wraps the
            // LazyViewModel, so the editor itself is constructed when the lazy factory runs.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new EntrepriseEditItemViewModel(null, ComeFromModuleEntreprise.Transporteur, null)));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Transporteur_List item)
        {
            // The row is re-read from the store rather than taken from the grid; a null item asks
            // for id 0. Clone then gives the editor a Transporteur copy instead of the fetched
            // object.
            Vue_Transporteur_List elemToDuplicate = await DataAccessService.Current.TransporteurDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            Transporteur itemDuplicate = elemToDuplicate.Clone();
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new EntrepriseEditItemViewModel(itemDuplicate, ComeFromModuleEntreprise.Transporteur, null)));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Transporteur_List item)
        {
            Vue_Transporteur_List elemToEdit = await DataAccessService.Current.TransporteurDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // Unlike DuplicateAsync, no Clone is made: the fetched row is handed to the editor as
            // a Transporteur directly.
            Transporteur itemUpdate = elemToEdit;

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new EntrepriseEditItemViewModel(itemUpdate, ComeFromModuleEntreprise.Transporteur, null)));
        }

        protected override async Task<bool?> DeleteAsync(Vue_Transporteur_List item)
        {
            // item is dereferenced without a null check, so callers must pass a row; the store's
            // bool becomes the non-null result.
            bool supprim = await DataAccessService.Current.TransporteurDataStore.DeleteEntityAsync(item.Identifiant);
            return supprim;
        }

        /// <summary>
        /// Adds one entry per kind of linked record, from label to count, to the caller's
        /// dictionary. Every count is queried through FournisseurDataStore with the carrier row,
        /// awaited one after another, and a null result counts as 0. Dictionary.Add throws on a
        /// duplicate key, so the incoming map must not already hold any of these labels.
        /// </summary>
        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Transporteur_List item)
        {
            var fournisseurs = DataAccessService.Current.FournisseurDataStore;

            var analyses = await fournisseurs.GetAnalysesAsync(item);
            listAssociations.Add("Analyse(s)", analyses?.Count() ?? 0);

            var avoirs = await fournisseurs.GetAvoir_FournisseursAsync(item);
            listAssociations.Add("Avoir(s) Fournisseur", avoirs?.Count() ?? 0);

            var articles = await fournisseurs.GetArticlesAsync(item);
            // Only articles whose Fournisseur has a value are counted; for example, three articles
            // with one null Fournisseur give 2.
            listAssociations.Add("Article(s)", articles?.Where(x => x.Fournisseur.HasValue).Count() ?? 0);

            var bulletins = await fournisseurs.GetBulletin_AnalysesAsync(item);
            listAssociations.Add("Bulletin d'Analyse(s)", bulletins?.Count() ?? 0);

            var commandes = await fournisseurs.GetCommande_FournisseursAsync(item);
            listAssociations.Add("Commande(s) Fournisseur", commandes?.Count() ?? 0);

            var conteneurs = await fournisseurs.GetConteneursAsync(item);
            listAssociations.Add("Conteneur(s)", conteneurs?.Count() ?? 0);

            var conteneursTransitaire = await fournisseurs.GetTransitairesAsync(item);
            listAssociations.Add("Conteneur(s) (Transitaire)", conteneursTransitaire?.Count() ?? 0);

            var contratsAchat = await fournisseurs.GetContrat_AchatsAsync(item);
            listAssociations.Add("Contrat(s) Achat", contratsAchat?.Count() ?? 0);

            var factures = await fournisseurs.GetFacture_FournisseursAsync(item);
            listAssociations.Add("Facture(s) Fournisseur", factures?.Count() ?? 0);

            var groupes = await fournisseurs.GetGroupesAsync(item);
            listAssociations.Add("Groupe(s) d'Entreprise", groupes?.Count() ?? 0);

            var lots = await fournisseurs.GetLotsAsync(item);
            listAssociations.Add("Lot(s)", lots?.Count() ?? 0);

            var ordreContenus = await fournisseurs.GetOrdre_Transport_ContenusAsync(item);
            listAssociations.Add("Ordre de Transport Contenu(s)", ordreContenus?.Count() ?? 0);

            var plans = await fournisseurs.GetPlan_ControlesAsync(item);
            listAssociations.Add("Plan(s) de Contrôle", plans?.Count() ?? 0);

            var suivis = await fournisseurs.GetSuivi_CommercialsAsync(item);
            listAssociations.Add("Suivi(s) Commercial", suivis?.Count() ?? 0);

            var depots = await fournisseurs.GetDepot_PalettesAsync(item);
            listAssociations.Add("Depôt(s) Palette", depots?.Count() ?? 0);

            var contratVenteTransport1 = await fournisseurs.GetDetail_Contrat_Vente_Transport1Async(item);
            listAssociations.Add("Contrat de Vente Contenu(s)(Transport Fournisseur => NORVELLE)", contratVenteTransport1?.Count() ?? 0);

            var contratVenteTransport2 = await fournisseurs.GetDetail_Contrat_Vente_Transport2Async(item);
            listAssociations.Add("Contrat de Vente Contenu(s) (Transport Fournisseur/Depot => Client)", contratVenteTransport2?.Count() ?? 0);

            var ordres = await fournisseurs.GetOrdre_TransportsAsync(item);
            listAssociations.Add("Ordre(s) Transport (Transporteur)", ordres?.Count() ?? 0);

            var tarifs = await fournisseurs.GetTarif_TransportsAsync(item);
            listAssociations.Add("Tarif(s) Transport", tarifs?.Count() ?? 0);

            // The same dictionary instance that was passed in is returned, now with 19 more
            // entries.
            return listAssociations;
        }

        /// <summary>
        /// Declares a single extra context-menu entry. Its lambda ignores the argument x and reads
        /// SelectedItems when clicked, not when the menu is built.
        /// </summary>
        protected override List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>> GetActionsSupplementairesMenuClicDroit()
        {
            return new List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>>
            {
                GenerateActionSupplementaire("Archiver Tarifs", FontAwesomeIcon.CheckSquare, async x => await ArchiverTarifAsync(SelectedItems), true)
            };
        }

        /// <summary>
        /// Static, so it depends only on the collection passed in; i counts tariffs updated across
        /// all carriers.
        /// </summary>
        public static async Task ArchiverTarifAsync(ObservableCollection<Vue_Transporteur_List> selectedItems)
        {
            // Because && short-circuits, a null or empty selection skips both the confirmation
            // dialog and the final message.
            if ((selectedItems?.Any() ?? false) && MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Etes vous sûr de vouloir Archiver les tarifs de ce(s) transporteur(s) ?", true))
            {
                int i = 0;
                foreach (Vue_Transporteur_List transporteur in selectedItems)
                {
                    // Tariffs are loaded per carrier through TransporteurDataStore, then saved
                    // through Tarif_TransportDataStore.
                    foreach (Vue_Tarif_Transport_List tarif in await DataAccessService.Current.TransporteurDataStore.GetTarif_TransportsAsync(transporteur))
                    {
                        // The end of validity becomes the day before today: run on day D, the
                        // tariff ends on D-1.
                        tarif.Date_Validite_Fin = DateTime.Today.AddDays(-1);
                        await DataAccessService.Current.Tarif_TransportDataStore.UpdateEntityAsync(tarif);
                        // The update is saved before the chat entry is written, so a failure here
                        // leaves that tariff already archived. The setter lambda links the chat to
                        // the tariff's id through Tarif_Transport.
                        await ChatGenerator.GenerateAndInsertChatAutomatic("Archivage via clique droit transporteur", tarif.Identifiant, (chat, id) => chat.Tarif_Transport = id, false);
                        i++;
                    }
                }
                // The total covers every selected carrier and is shown even when it is 0.
                MessageBoxService.Current.ShowMessageBoxInformation(i + " tarifs archivés", true);
            }
        }
    }
}
