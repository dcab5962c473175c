/*
 * Read-only list store for return rows of client credit notes. It offers two reads: one row
 * fetched by the id of a credit-note content line, or all rows of one Avoir_Client, both built
 * under ApiItemName.
 */
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Views;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class Vue_Retour_Avoir_Client_ListDataStoreCloud : BaseDataStoreCloudOnlyReadList<Vue_Retour_Avoir_Client_List>
    {
        public Vue_Retour_Avoir_Client_ListDataStoreCloud() : base("Vue_Retour_Avoir_Client_Lists")
        {
        }

        public async Task<Vue_Retour_Avoir_Client_List> GetItemAsync(long idAvoirContenu)
        {
            // An id of 11 gives ApiItemName + "/11", and the id also serves as the item passed to
            // the helper.
            return await GetItemOnlyIfConnectedAndItemNotNull<Vue_Retour_Avoir_Client_List>(ApiItemName + "/" + idAvoirContenu, idAvoirContenu, this);
        }
        public async Task<IEnumerable<Vue_Retour_Avoir_Client_List>> GetReceptionsAsync(Avoir_Client? item)
        {
            // Identifiant 5 gives ApiItemName + "/ByAvoirClient/5". A null credit note becomes
            // segment 0.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Retour_Avoir_Client_List>(ApiItemName + "/ByAvoirClient/" + (item?.Identifiant ?? 0), item, this);
        }
    }
}
