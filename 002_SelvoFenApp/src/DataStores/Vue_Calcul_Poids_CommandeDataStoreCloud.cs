/*
 * Read-only list store for Vue_Calcul_Poids_Commande rows that adds a fetch of a single row by
 * order id.
 */
using SelvoFen.Constants;
using SelvoFen.Entities_Views;
using System;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class Vue_Calcul_Poids_CommandeDataStoreCloud : BaseDataStoreCloudOnlyReadList<Vue_Calcul_Poids_Commande>
    {
        public Vue_Calcul_Poids_CommandeDataStoreCloud() : base("Vue_Calcul_Poids_Commandes")
        {
        }

        public async Task<Vue_Calcul_Poids_Commande> GetItemAsync(long idCommande)
        {
            // An id of 42 gives ApiItemName + "/42". The id is also the item passed to the helper.
            return await GetItemOnlyIfConnectedAndItemNotNull<Vue_Calcul_Poids_Commande>(ApiItemName + "/" + idCommande, idCommande, this);
        }
    }
}
