/*
 * Gives the client access to supplier (Fournisseur) records over the cloud API by extending the
 * generic cloud data store with Fournisseur entities and Vue_Fournisseur_List rows. Each method
 * builds a relative path that starts with the inherited ApiItemName and passes it, together with
 * this store, to one of the base helpers GetListOnlyIfConnectedAndItemNotNull,
 * GetListOnlyIfConnected or GetItemOnlyIfConnected, then returns whatever that helper yields.
 * Methods that take a Fournisseur put its Identifiant before the sub-resource segment and also
 * pass the item itself. Methods that take a plain id put it after a named segment instead. The
 * class declares no fields of its own.
 */
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Helpers;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class FournisseurDataStoreCloud : BaseDataStoreCloud<Fournisseur, Vue_Fournisseur_List>
    {
        /// <summary>
        /// Hands the resource name "Fournisseurs" and a key selector that reads Identifiant to the
        /// base constructor; every route below is built from the inherited ApiItemName.
        /// </summary>
        public FournisseurDataStoreCloud() : base("Fournisseurs", x => x.Identifiant)
        {
        }
        /// <summary>
        /// Sub-list routes follow the pattern ApiItemName/{id}/{segment}: for a supplier whose
        /// Identifiant is 42, this requests ApiItemName + "/42/Articles". A null item puts id 0 in
        /// the path, and the null item itself is still passed to the helper.
        /// </summary>
        public async Task<IEnumerable<Vue_Article_List>> GetArticlesAsync(Fournisseur item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Article_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/" + "Articles", item, this);
        }
        public async Task<IEnumerable<Vue_Article_List_Light>> GetArticlesLightAsync(Fournisseur item)
        {
            // Uses the same route shape as GetArticlesAsync but with the ArticlesLight segment,
            // and its rows are typed as the light list view from Entities_Lists_Light.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Article_List_Light>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/" + "ArticlesLight", item, this);
        }
        public async Task<IEnumerable<Vue_Transporteur_List>> GetTransporteursAsync(Fournisseur item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Transporteur_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/" + "Transporteurs", item, this);
        }
        public async Task<IEnumerable<Vue_Fournisseur_List>> GetFournisseursMarchandiseAsync()
        {
            // Takes no supplier: the path is just ApiItemName/FournisseursMarchandise, so it goes
            // through GetListOnlyIfConnected, which receives no item.
            return await GetListOnlyIfConnected<Vue_Fournisseur_List>(ApiItemName + "/" + "FournisseursMarchandise", this);
        }
        public async Task<IEnumerable<Vue_Fournisseur_List>> GetFournisseursDontJeSuisAgentAsync(long idfournisseur)
        {
            // Here the id comes after the named segment, so an idfournisseur of 7 gives
            // ApiItemName/FournisseursDontJeSuisAgent/7; because the id is a non-nullable long, it
            // needs no fallback.
            return await GetListOnlyIfConnected<Vue_Fournisseur_List>(ApiItemName + "/" + "FournisseursDontJeSuisAgent" + "/" + idfournisseur.ToString(), this);
        }
        public async Task<IEnumerable<Vue_Bulletin_Analyse_List>> GetBulletin_AnalysesAsync(Fournisseur item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Bulletin_Analyse_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/" + "Bulletin_Analyses", item, this);
        }
        public async Task<IEnumerable<Vue_Conteneur_List>> GetConteneursAsync(Fournisseur item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Conteneur_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/" + "Conteneurs", item, this);
        }
        public async Task<IEnumerable<Vue_Plan_Controle_List>> GetPlan_ControlesAsync(Fournisseur item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Plan_Controle_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/" + "Plan_Controles", item, this);
        }
        public async Task<IEnumerable<Vue_Commande_Fournisseur_List>> GetCommande_FournisseursWithPayeurAsync(Fournisseur item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Commande_Fournisseur_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/" + "Commande_FournisseursWithPayeur", item, this);
        }
        public async Task<IEnumerable<Vue_Detail_Commande_Fournisseur_List>> GetDetail_Commande_FournisseursWithPayeurAsync(Fournisseur item)
        {
            // The route segment is Details_Commande_FournisseursWithPayeur, with a plural
            // "Details" that the method name lacks, so the method and its endpoint cannot be
            // matched by name alone.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Commande_Fournisseur_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/" + "Details_Commande_FournisseursWithPayeur", item, this);
        }
        public async Task<IEnumerable<Vue_Commande_Fournisseur_List>> GetCommande_FournisseursAsync(Fournisseur item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Commande_Fournisseur_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/" + "Commande_Fournisseurs", item, this);
        }
        public async Task<IEnumerable<Vue_Commande_Fournisseur_List>> GetCommande_FournisseursForConteneursAsync(Fournisseur item)
        {
            // Commande_Fournisseurs, Commande_FournisseursForConteneurs and
            // Commande_FournisseursForConteneursAll all return Vue_Commande_Fournisseur_List rows,
            // and only the last path segment tells them apart, so any new variant needs its own
            // segment.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Commande_Fournisseur_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/" + "Commande_FournisseursForConteneurs", item, this);
        }
        public async Task<IEnumerable<Vue_Commande_Fournisseur_List>> GetCommande_FournisseursForConteneursAllAsync(Fournisseur item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Commande_Fournisseur_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/" + "Commande_FournisseursForConteneursAll", item, this);
        }
        public async Task<IEnumerable<Vue_Facture_Fournisseur_List>> GetFacture_FournisseursAsync(Fournisseur item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Facture_Fournisseur_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/" + "Facture_Fournisseurs", item, this);
        }
        public async Task<IEnumerable<Vue_Conteneur_List>> GetTransitairesAsync(Fournisseur item)
        {
            // This route nests two segments, giving ApiItemName/{id}/Conteneurs/Transitaires, and
            // its rows are typed as Vue_Conteneur_List.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Conteneur_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/" + "Conteneurs" + "/" + "Transitaires", item, this);
        }
        public async Task<IEnumerable<Vue_Contrat_Achat_List>> GetContrat_AchatsAsync(Fournisseur item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Contrat_Achat_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/" + "Contrat_Achats", item, this);
        }

        public async Task<IEnumerable<Vue_Ordre_Transport_Contenu_List>> GetOrdre_Transport_ContenusAsync(Fournisseur item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Ordre_Transport_Contenu_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/" + "Ordre_Transport_Contenus", item, this);
        }
        public async Task<Vue_Fournisseur_List?> GetWithCode(string code)
        {
            // Fetches a single row rather than a list. The code is appended as given after
            // /Code_Fournisseur/, so a null code leaves the path ending in that slash, and the
            // result type is nullable.
            return await GetItemOnlyIfConnected<Vue_Fournisseur_List>(ApiItemName + "/Code_Fournisseur/" + code, this);
        }
        public async Task<IEnumerable<Vue_Fournisseur_List>> GetRevendeursAsync(long idfournisseur)
        {
            // As in GetFournisseursDontJeSuisAgentAsync, the id follows the segment, giving
            // ApiItemName/GetRevendeurs/{idfournisseur}; GetRevendeursetFournisseursAsync below
            // has the same shape under its own segment.
            return await GetListOnlyIfConnected<Vue_Fournisseur_List>(ApiItemName + "/" + "GetRevendeurs" + "/" + idfournisseur.ToString(), this);
        }

        public async Task<IEnumerable<Vue_Fournisseur_List>> GetRevendeursetFournisseursAsync(long idfournisseur)
        {
            return await GetListOnlyIfConnected<Vue_Fournisseur_List>(ApiItemName + "/" + "GetRevendeursetFournisseurs" + "/" + idfournisseur.ToString(), this);
        }

        public async Task<IEnumerable<Vue_Analyse_List>> GetAnalysesAsync(Fournisseur item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Analyse_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/" + "Analyses", item, this);
        }
        public async Task<IEnumerable<Vue_Avoir_Fournisseur_List>> GetAvoir_FournisseursAsync(Fournisseur item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Avoir_Fournisseur_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/" + "Avoir_Fournisseurs", item, this);
        }
        public async Task<IEnumerable<Vue_Groupe_List>> GetGroupesAsync(Fournisseur item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Groupe_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/" + "Groupes", item, this);
        }
        public async Task<IEnumerable<Vue_Lot_List>> GetLotsAsync(Fournisseur item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Lot_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/" + "Lots", item, this);
        }
        public async Task<IEnumerable<Vue_Suivi_Commercial_List>> GetSuivi_CommercialsAsync(Fournisseur item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Suivi_Commercial_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/" + "Suivi_Commercials", item, this);
        }

        public async Task<IEnumerable<Vue_Depot_Palette_List>> GetDepot_PalettesAsync(Fournisseur item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Depot_Palette_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/" + "Depot_Palettes", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Contrat_Vente_List>> GetDetail_Contrat_Vente_Transport1Async(Fournisseur item)
        {
            // The only difference from GetDetail_Contrat_Vente_Transport2Async is the T1 suffix in
            // place of T2; both return Vue_Detail_Contrat_Vente_List rows for the same supplier
            // id.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Contrat_Vente_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/" + "Detail_Contrat_Ventes_T1", item, this);
        }
        public async Task<IEnumerable<Vue_Detail_Contrat_Vente_List>> GetDetail_Contrat_Vente_Transport2Async(Fournisseur item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Contrat_Vente_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/" + "Detail_Contrat_Ventes_T2", item, this);
        }
        public async Task<IEnumerable<Vue_Ordre_Transport_List>> GetOrdre_TransportsAsync(Fournisseur item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Ordre_Transport_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/" + "Ordre_Transports", item, this);
        }
        public async Task<IEnumerable<Vue_Tarif_Transport_List>> GetTarif_TransportsAsync(Fournisseur item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Tarif_Transport_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/" + "Tarif_Transports", item, this);
        }

        public async Task<bool> GetAnalyseCertificationAsync(long salarie, DateTime debut)
        {
            // Asks the API for a single bool through GetItemOnlyIfConnected<bool>. The path
            // carries the salarie id and then the date as rendered by
            // Helpers.DateTimeConverter.ConvertForUrlWithoutTime, giving
            // ApiItemName/GetAnalyseCertifications/{salarie}/{date}.
            return await GetItemOnlyIfConnected<bool>(ApiItemName + "/" + "GetAnalyseCertifications" + "/" + salarie.ToString() + "/" + Helpers.DateTimeConverter.ConvertForUrlWithoutTime(debut), this);
        }
    }
}
