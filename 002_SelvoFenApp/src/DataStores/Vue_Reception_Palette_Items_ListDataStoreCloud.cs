/*
 * Read-only list store for Vue_Reception_Palette_Items_List rows that adds a query for the rows of
 * one palette id.
 */
using SelvoFen.Constants;
using SelvoFen.Entities_Views;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class Vue_Reception_Palette_Items_ListDataStoreCloud : BaseDataStoreCloudOnlyReadList<Vue_Reception_Palette_Items_List>
    {
        public Vue_Reception_Palette_Items_ListDataStoreCloud() : base("Vue_Reception_Palette_Items_Lists")
        {
        }

        public async Task<IEnumerable<Vue_Reception_Palette_Items_List>> GetReceptionsAsync(long idPalette)
        {
            // This uses the plain connected helper, with no item check. A palette id of 3 gives
            // ApiItemName + "/ByIdentifiant/3".
            return await GetListOnlyIfConnected<Vue_Reception_Palette_Items_List>(ApiItemName + "/ByIdentifiant/" + idPalette, this);
        }
    }
}
