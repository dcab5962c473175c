/*
 * Store for Preparation_Contenu records under "Preparation_Contenus", adding one query for the
 * contents tied to a Detail_Commande_Client.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class Preparation_ContenuDataStoreCloud : BaseDataStoreCloud<Preparation_Contenu, Vue_Preparation_Contenu_List>
    {
        public Preparation_ContenuDataStoreCloud()
            : base("Preparation_Contenus", (x) => x.Identifiant)
        {
        }


        /// <summary>
        /// This asks GetItemOnlyIfConnected for a single value typed as the whole IEnumerable,
        /// rather than using a list helper. An iddetail of 7 gives ApiItemName +
        /// "/Detail_Commande_Client/7".
        /// </summary>
        public async Task<IEnumerable<Vue_Preparation_Contenu_List>> GetItemsOfDetail_Commande_ClientAsync(long iddetail)
        {
            return await GetItemOnlyIfConnected<IEnumerable<Vue_Preparation_Contenu_List>>(ApiItemName + "/Detail_Commande_Client/" + iddetail);
        }
    }
}
