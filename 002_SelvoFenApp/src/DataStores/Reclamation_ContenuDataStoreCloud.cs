/*
 * Store for Reclamation_Contenu records under "Reclamation_Contenus", adding two single-item
 * lookups by order detail id: one for the client side and one for the Fournisseur side.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using System;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class Reclamation_ContenuDataStoreCloud : BaseDataStoreCloud<Reclamation_Contenu, Vue_Reclamation_Contenu_List>
    {
        public Reclamation_ContenuDataStoreCloud()
            : base("Reclamation_Contenus", (x) => x.Identifiant)
        {
        }

        /// <summary>
        /// Returns one entry, not a list. An identifiant of 30 gives ApiItemName +
        /// "/GetItemWithDetail_Commande_Client/30".
        /// </summary>
        public async Task<Vue_Reclamation_Contenu_List> GetItemWithDetail_Commande_Client(long identifiant_detail_commande_client)
        {
            return await GetItemOnlyIfConnected<Vue_Reclamation_Contenu_List>(ApiItemName + "/GetItemWithDetail_Commande_Client/" + identifiant_detail_commande_client);
        }

        /// <summary>
        /// Same shape as the client lookup, with the GetItemWithDetail_Commande_Fournisseur segment
        /// and the Fournisseur detail id.
        /// </summary>
        public async Task<Vue_Reclamation_Contenu_List> GetItemWithDetail_Commande_Fournisseur(long identifiant_detail_commande_Fournisseur)
        {
            return await GetItemOnlyIfConnected<Vue_Reclamation_Contenu_List>(ApiItemName + "/GetItemWithDetail_Commande_Fournisseur/" + identifiant_detail_commande_Fournisseur);
        }
    }
}
