/*
 * Binds the base cloud store to the Conditionnements resource keyed by Identifiant and adds
 * read-only getters for the records linked to one item. Every getter follows the same shape: it
 * builds ApiItemName/{id}/{Collection}, passes that route, the item and this store to the
 * inherited list helper, and awaits with ConfigureAwait(false). The getters differ only in the
 * final path segment and the view type the results are read as. No state is kept beyond what the
 * base class holds, and the getters may be called in any order.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class ConditionnementDataStoreCloud : BaseDataStoreCloud<Conditionnement, Vue_Conditionnement_List>
    {
        /// <summary>
        /// Gives the base class the resource name and a key selector that reads Identifiant; the
        /// body adds nothing.
        /// </summary>
        public ConditionnementDataStoreCloud()
            : base("Conditionnements", itemPrimaryKey: x => x.Identifiant)
        {

        }

        public async Task<IEnumerable<Vue_Adresse_Depot_List>> GetAdresse_DepotsAsync(Conditionnement item)
        {
            // A null item puts 0 in the path, giving ApiItemName + "/0/Adresse_Depots", while the
            // null item itself is still passed as the item argument. With Identifiant 12, the
            // route becomes ApiItemName + "/12/Adresse_Depots".
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Adresse_Depot_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Adresse_Depots", item, this).ConfigureAwait(false);
        }

        public async Task<IEnumerable<Vue_Article_List>> GetArticlesAsync(Conditionnement item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Article_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Articles", item, this).ConfigureAwait(false);
        }

        public async Task<IEnumerable<Vue_Veille_Sanitaire_List>> GetVeille_SanitairesAsync(Conditionnement item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Veille_Sanitaire_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Veille_Sanitaires", item, this).ConfigureAwait(false);
        }

        public async Task<IEnumerable<Vue_Mouvement_Interne_List>> GetDetail_Mouvement_InternesAsync(Conditionnement item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Mouvement_Interne_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Detail_Mouvement_Internes", item, this).ConfigureAwait(false);
        }

        public async Task<IEnumerable<Vue_Detail_Commande_Client_List>> GetDetail_Commande_ClientsAsync(Conditionnement item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Commande_Client_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Detail_Commande_Clients", item, this).ConfigureAwait(false);
        }

        public async Task<IEnumerable<Vue_Detail_Commande_Fournisseur_List>> GetDetail_Commande_FournisseursAsync(Conditionnement item)
        {
            // Reads detail lines of supplier orders linked to this item, using the same view type
            // the supplier-order store returns for its own detail routes.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Commande_Fournisseur_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Detail_Commande_Fournisseurs", item, this).ConfigureAwait(false);
        }

        public async Task<IEnumerable<Vue_Detail_Conteneur_List>> GetDetail_ConteneursAsync(Conditionnement item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Conteneur_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Detail_Conteneurs", item, this).ConfigureAwait(false);
        }

        public async Task<IEnumerable<Vue_Detail_Contrat_Vente_List>> GetDetail_Contrat_VentesAsync(Conditionnement item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Contrat_Vente_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Detail_Contrat_Ventes", item, this).ConfigureAwait(false);
        }

        public async Task<IEnumerable<Vue_Detail_Facture_Client_List>> GetDetail_Facture_ClientsAsync(Conditionnement item)
        {
            // Client-invoice and supplier-invoice detail lines come from separate segments,
            // Detail_Facture_Clients and Detail_Facture_Fournisseurs, each read into its own view
            // type.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Facture_Client_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Detail_Facture_Clients", item, this).ConfigureAwait(false);
        }

        public async Task<IEnumerable<Vue_Detail_Facture_Fournisseur_List>> GetDetail_Facture_FournisseursAsync(Conditionnement item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Facture_Fournisseur_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Detail_Facture_Fournisseurs", item, this).ConfigureAwait(false);
        }

        public async Task<IEnumerable<Vue_Detail_Lot_List>> GetDetail_LotsAsync(Conditionnement item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Lot_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Detail_Lots", item, this).ConfigureAwait(false);
        }

        public async Task<IEnumerable<Vue_Detail_Contrat_Achat_List>> GetDetail_Contrat_AchatsAsync(Conditionnement item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Contrat_Achat_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Detail_Contrat_Achats", item, this).ConfigureAwait(false);
        }

        public async Task<IEnumerable<Vue_Sous_Conditionnement_List>> GetSous_ConditionnementsAsync(Conditionnement item)
        {
            // The last getter, like the others, adds no filtering or caching of its own: the
            // result is whatever the helper returns for the route.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Sous_Conditionnement_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Sous_Conditionnements", item, this).ConfigureAwait(false);
        }
    }
}
