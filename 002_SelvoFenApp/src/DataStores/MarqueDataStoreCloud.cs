/*
 * Cloud data store for Marque records that reads the child collections linked to one brand. Each
 * getter builds the route ApiItemName/{Identifiant}/{collection name}. It hands that route, the
 * Marque itself and this store to GetListOnlyIfConnectedAndItemNotNull and returns the typed list
 * views that helper produces. The methods keep no state of their own, so they can be called in any
 * order. Only the collection segment and the result type differ between them.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class MarqueDataStoreCloud : BaseDataStoreCloud<Marque, Vue_Marque_List>
    {
        /// <summary>
        /// Registers the resource name "Marques" and Identifiant as the key selector with the base
        /// store.
        /// </summary>
        public MarqueDataStoreCloud()
              : base("Marques", x => x.Identifiant)
        {
        }

        public async Task<IEnumerable<Vue_Article_List>> GetArticlesAsync(Marque item)
        {
            // With Identifiant 5 the route is ApiItemName + "/5/Articles". A null item yields
            // ApiItemName + "//Articles", because a null operand concatenates as an empty string.
            // The item itself is passed to the helper alongside the route.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Article_List>(ApiItemName + "/" + item?.Identifiant + "/" + "Articles", item, this);
        }

        public async Task<IEnumerable<Vue_Mouvement_Interne_List>> GetDetail_Mouvement_InternesAsync(Marque item)
        {
            // The route segment is Detail_Mouvement_Internes, but rows come back typed as
            // Vue_Mouvement_Interne_List rather than a detail view.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Mouvement_Interne_List>(ApiItemName + "/" + item?.Identifiant + "/" + "Detail_Mouvement_Internes", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Commande_Client_List>> GetDetail_Commande_ClientsAsync(Marque item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Commande_Client_List>(ApiItemName + "/" + item?.Identifiant + "/" + "Detail_Commande_Clients", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Commande_Fournisseur_List>> GetDetail_Commande_FournisseursAsync(Marque item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Commande_Fournisseur_List>(ApiItemName + "/" + item?.Identifiant + "/" + "Detail_Commande_Fournisseurs", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Conteneur_List>> GetDetail_ConteneursAsync(Marque item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Conteneur_List>(ApiItemName + "/" + item?.Identifiant + "/" + "Detail_Conteneurs", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Contrat_Vente_List>> GetDetail_Contrat_VentesAsync(Marque item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Contrat_Vente_List>(ApiItemName + "/" + item?.Identifiant + "/" + "Detail_Contrat_Ventes", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Facture_Client_List>> GetDetail_Facture_ClientsAsync(Marque item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Facture_Client_List>(ApiItemName + "/" + item?.Identifiant + "/" + "Detail_Facture_Clients", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Facture_Fournisseur_List>> GetDetail_Facture_FournisseursAsync(Marque item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Facture_Fournisseur_List>(ApiItemName + "/" + item?.Identifiant + "/" + "Detail_Facture_Fournisseurs", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Lot_List>> GetDetail_LotsAsync(Marque item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Lot_List>(ApiItemName + "/" + item?.Identifiant + "/" + "Detail_Lots", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Contrat_Achat_List>> GetDetail_Contrat_AchatsAsync(Marque item)
        {
            // As in the other getters, the result is returned exactly as the helper gives it, with
            // no filtering or caching here.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Contrat_Achat_List>(ApiItemName + "/" + item?.Identifiant + "/" + "Detail_Contrat_Achats", item, this);
        }
    }
}
