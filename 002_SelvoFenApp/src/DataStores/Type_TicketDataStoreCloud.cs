/*
 * Cloud store for Type_Ticket records that also fetches the Vue_Ticket_List rows of one record
 * through a sub-path under ApiItemName.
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
	public class Type_TicketDataStoreCloud : BaseDataStoreCloud<Type_Ticket,Vue_Type_Ticket_List>
	{
        public Type_TicketDataStoreCloud() :  base("Type_Tickets", x => (long)(x?.Identifiant)) { }

        public async Task<IEnumerable<Vue_Ticket_List>> GetTicketsAsync(Type_Ticket? item)
        {
            // Identifiant 12 builds ApiItemName + "/12/Tickets"; with a null item the segment
            // becomes 0, and the item goes to the helper too.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Ticket_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/Tickets", item, this);

        }
    }
}
