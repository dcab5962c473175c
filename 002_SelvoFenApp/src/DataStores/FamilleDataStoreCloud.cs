/*
 * Reads, for one Famille, lists of related records from a remote API, each as a typed list-view
 * collection. The class inherits its general storage behaviour from BaseDataStoreCloud, giving it
 * a resource name and a way to read each item's key. Every related-list method follows one
 * pattern. It builds a relative path from ApiItemName, the family's Identifiant and a fixed
 * segment. It then hands that path, the family and this store to the shared static helper
 * BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull and returns what the helper produces.
 * The class keeps no state of its own between calls, so the methods can be called in any order.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities.Base;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace SelvoFen.App.DataStores
{
    public class FamilleDataStoreCloud : BaseDataStoreCloud<Famille, Vue_Famille_List>
    {
        /// <summary>
        /// Passes "Familles" as the resource name and a selector that reads Identifiant as the item
        /// key to the base store.
        /// </summary>
        public FamilleDataStoreCloud() : base("Familles", i => i.Identifiant) { }

        public async Task<IEnumerable<Vue_Adresse_Depot_List>> GetAdresse_DepotsAsync(Famille item)
        {
            // With a null item the path is still built, with 0 in place of the identifier, and the
            // item itself is passed along so the helper sees the null. For Identifiant 12 the path
            // is ApiItemName followed by /12/Adresse_Depots.
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Adresse_Depot_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Adresse_Depots", item, this);
        }

        public async Task<IEnumerable<Vue_Article_List>> GetArticlesAsync(Famille item)
        {
            // Only the path segment and the row type differ between these methods, so adding
            // another related list means copying one method and changing both together.
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Article_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Articles", item, this);
        }

        public async Task<IEnumerable<Vue_Veille_Sanitaire_List>> GetVeille_SanitairesAsync(Famille item)
        {
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Veille_Sanitaire_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Veille_Sanitaires", item, this);
        }

        public async Task<IEnumerable<Vue_Categorie_List>> GetCategoriesAsync(Famille item)
        {
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Categorie_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Categories", item, this);
        }

        /// <summary>
        /// Here the segment is Detail_Mouvement_Internes while the rows are typed as
        /// Vue_Mouvement_Interne_List, so the row type's name does not follow the segment as it
        /// does in the other methods.
        /// </summary>
        public async Task<IEnumerable<Vue_Mouvement_Interne_List>> GetDetail_Mouvement_InternesAsync(Famille item)
        {
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Mouvement_Interne_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Mouvement_Internes", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Commande_Client_List>> GetDetail_Commande_ClientsAsync(Famille item)
        {
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Commande_Client_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Commande_Clients", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Commande_Fournisseur_List>> GetDetail_Commande_FournisseursAsync(Famille item)
        {
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Commande_Fournisseur_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Commande_Fournisseurs", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Conteneur_List>> GetDetail_ConteneursAsync(Famille item)
        {
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Conteneur_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Conteneurs", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Contrat_Vente_List>> GetDetail_Contrat_VentesAsync(Famille item)
        {
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Contrat_Vente_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Contrat_Ventes", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Facture_Client_List>> GetDetail_Facture_ClientsAsync(Famille item)
        {
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Facture_Client_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Facture_Clients", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Facture_Fournisseur_List>> GetDetail_Facture_FournisseursAsync(Famille item)
        {
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Facture_Fournisseur_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Facture_Fournisseurs", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Lot_List>> GetDetail_LotsAsync(Famille item)
        {
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Lot_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Lots", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Contrat_Achat_List>> GetDetail_Contrat_AchatsAsync(Famille item)
        {
            // Same pattern: for Identifiant 7 the request path ends in /7/Detail_Contrat_Achats
            // and the rows come back typed as Vue_Detail_Contrat_Achat_List.
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Contrat_Achat_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Contrat_Achats", item, this);
        }
    }
}
