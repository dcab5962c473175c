/*
 * Store for Reservation_Dollar records under "Reservation_Dollars", with three list queries. Each
 * is keyed by one long id: a commande, a deblocage or an enveloppe.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class Reservation_DollarDataStoreCloud : BaseDataStoreCloud<Reservation_Dollar, Vue_Reservation_Dollar_List>
    {
        public Reservation_DollarDataStoreCloud()
            : base("Reservation_Dollars", (x) => x.Identifiant)
        {
        }


        /// <summary>
        /// The action segment is singular, GetItemOfCommande, even though the method and its result
        /// are plural. An idcommande of 11 gives ApiItemName + "/GetItemOfCommande/11".
        /// </summary>
        public async Task<IEnumerable<Vue_Reservation_Dollar_List>> GetItemsOfCommandeAsync(long idcommande)
        {
            return await GetListOnlyIfConnected<Vue_Reservation_Dollar_List>(ApiItemName + "/GetItemOfCommande/" + idcommande);
        }

        /// <summary>
        /// Same shape as the commande query, using the GetItemsOfDeblocage segment.
        /// </summary>
        public async Task<IEnumerable<Vue_Reservation_Dollar_List>> GetItemsOfDeblocageAsync(long iddeblocage)
        {
            return await GetListOnlyIfConnected<Vue_Reservation_Dollar_List>(ApiItemName + "/GetItemsOfDeblocage/" + iddeblocage);
        }

        /// <summary>
        /// Same shape again, using the GetItemsOfEnveloppe segment.
        /// </summary>
        public async Task<IEnumerable<Vue_Reservation_Dollar_List>> GetItemsOfEnveloppeAsync(long idenveloppe)
        {
            return await GetListOnlyIfConnected<Vue_Reservation_Dollar_List>(ApiItemName + "/GetItemsOfEnveloppe/" + idenveloppe);
        }
    }
}
