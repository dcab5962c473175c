/*
 * Read-only list store for preparation rows of client order lines. It offers two reads: one row
 * fetched by the id of the order line, or all rows of one Commande_Client. Both are built under
 * ApiItemName and go through the connected, item-not-null helpers.
 */
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Views;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public partial class Vue_Preparation_Detail_Commande_Client_ListDataStoreCloud : BaseDataStoreCloudOnlyReadList<Vue_Preparation_Detail_Commande_Client_List>
    {
        public Vue_Preparation_Detail_Commande_Client_ListDataStoreCloud() : base("Vue_Preparation_Detail_Commande_Client_Lists")
        {
        }

        public async Task<Vue_Preparation_Detail_Commande_Client_List> GetItemAsync(long idDetailCommandeclient)
        {
            // A line id of 15 gives ApiItemName + "/15", and that id is also the item passed to
            // the helper.
            return await GetItemOnlyIfConnectedAndItemNotNull<Vue_Preparation_Detail_Commande_Client_List>(ApiItemName + "/" + idDetailCommandeclient, idDetailCommandeclient, this);
        }
        public async Task<IEnumerable<Vue_Preparation_Detail_Commande_Client_List>> GetPreparationsAsync(Commande_Client? item)
        {
            // Identifiant 8 gives ApiItemName + "/ByCommandeClient/8". A null order still produces
            // segment 0, and the null item goes to the helper.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Preparation_Detail_Commande_Client_List>(ApiItemName + "/ByCommandeClient/" + (item?.Identifiant ?? 0), item, this);
        }
    }
}
