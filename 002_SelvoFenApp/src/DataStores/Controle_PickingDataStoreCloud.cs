/*
 * Cloud data store for Controle_Picking records, keyed by Identifiant, that adds two read queries
 * returning list-view rows. Each query builds a relative path from ApiItemName and hands it,
 * together with this store, to a static BaseDataStoreCloud helper.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;

namespace SelvoFen.App.DataStores
{
    public class Controle_PickingDataStoreCloud : BaseDataStoreCloud<Controle_Picking, Vue_Controle_Picking_List>
    {
        public Controle_PickingDataStoreCloud() : base("Controle_Pickings", x => x.Identifiant) { }

        public async Task<IEnumerable<Vue_Controle_Picking_List>?> GetViewItemsWithDateAsync(System.DateTime date)
        {
            return await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Controle_Picking_List>(ApiItemName + "/" + DateTimeConverter.ConvertForUrlWithoutTime(date) + "/GetViewItemsWithDate", this);
        }
        public async Task<IEnumerable<Vue_Controle_Picking_List>?> GetItemsOfPoint_PropreteAsync(long idpoint_proprete)
        {
            // This query uses the single-item helper with the whole IEnumerable as the item type,
            // unlike the dated query, which uses the list helper.
            return await BaseDataStoreCloud.GetItemOnlyIfConnected<IEnumerable<Vue_Controle_Picking_List>>(ApiItemName + "/Point_Proprete/" + idpoint_proprete, this);
        }
    }
}
