/*
 * Cloud store for Unite_Vente records plus a set of child-list queries, one per related kind of
 * row. Every query follows the same pattern: it takes an optional Unite_Vente, builds ApiItemName
 * + "/" + Identifiant + "/" + a fixed segment, and passes both the path and the item to
 * GetListOnlyIfConnectedAndItemNotNull. Adding a related list means copying one method and
 * changing only its result type and its segment. Each segment must match the route the server
 * exposes.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;


namespace SelvoFen.App.DataStores
{
	public class Unite_VenteDataStoreCloud : BaseDataStoreCloud<Unite_Vente,Vue_Unite_Vente_List>
	{
        /// <summary>
        /// The key selector casts the nullable Identifiant to long. That cast throws
        /// InvalidOperationException when the entity or its Identifiant is null, so a key is only
        /// produced for an entity that has one.
        /// </summary>
        public Unite_VenteDataStoreCloud() :  base("Unite_Ventes", x => (long)(x?.Identifiant)) { }

        public async Task<IEnumerable<Vue_Article_List>> GetArticlesAsync(Unite_Vente? item)
        {
            // Identifiant 4 gives ApiItemName + "/4/Articles". A null item still yields segment 0,
            // because the ?? 0 applies before ToString.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Article_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/Articles", item, this);

        }

        public async Task<IEnumerable<Vue_Mouvement_Interne_List>> GetDetail_Mouvement_InternesAsync(Unite_Vente? item)
        {
            // The path segment is Detail_Mouvement_Internes, but the rows are read as
            // Vue_Mouvement_Interne_List. The result type and the segment are set separately here.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Mouvement_Interne_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/Detail_Mouvement_Internes", item, this);

        }

        public async Task<IEnumerable<Vue_Detail_Commande_Client_List>> GetDetail_Commande_ClientsAsync(Unite_Vente? item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Commande_Client_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/Detail_Commande_Clients", item, this);

        }

        public async Task<IEnumerable<Vue_Detail_Commande_Fournisseur_List>> GetDetail_Commande_FournisseursAsync(Unite_Vente? item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Commande_Fournisseur_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/Detail_Commande_Fournisseurs", item, this);

        }

        public async Task<IEnumerable<Vue_Detail_Conteneur_List>> GetDetail_ConteneursAsync(Unite_Vente? item)
        {
            // Same pattern: Identifiant 9 gives ApiItemName + "/9/Detail_Conteneurs".
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Conteneur_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/Detail_Conteneurs", item, this);

        }

        public async Task<IEnumerable<Vue_Detail_Contrat_Vente_List>> GetDetail_Contrat_VentesAsync(Unite_Vente? item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Contrat_Vente_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/Detail_Contrat_Ventes", item, this);

        }

        public async Task<IEnumerable<Vue_Detail_Facture_Client_List>> GetDetail_Facture_ClientsAsync(Unite_Vente? item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Facture_Client_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/Detail_Facture_Clients", item, this);

        }

        public async Task<IEnumerable<Vue_Detail_Facture_Fournisseur_List>> GetDetail_Facture_FournisseursAsync(Unite_Vente? item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Facture_Fournisseur_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/Detail_Facture_Fournisseurs", item, this);

        }

        public async Task<IEnumerable<Vue_Detail_Lot_List>> GetDetail_LotsAsync(Unite_Vente? item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Lot_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/Detail_Lots", item, this);

        }

        public async Task<IEnumerable<Vue_Detail_Contrat_Achat_List>> GetDetail_Contrat_AchatsAsync(Unite_Vente? item)
        {
            // Identifiant 2 gives ApiItemName + "/2/Detail_Contrat_Achats"; the helper also gets
            // the item for its null condition.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Contrat_Achat_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/Detail_Contrat_Achats", item, this);

        }
    }
}
