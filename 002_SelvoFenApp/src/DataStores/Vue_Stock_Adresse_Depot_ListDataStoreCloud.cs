/*
 * Read-only list store for Vue_Stock_Adresse_Depot_List rows, with no members beyond its
 * constructor.
 */
using SelvoFen.Constants;
using SelvoFen.Entities_Views;

namespace SelvoFen.App.DataStores
{
    public class Vue_Stock_Adresse_Depot_ListDataStoreCloud : BaseDataStoreCloudOnlyReadList<Vue_Stock_Adresse_Depot_List>
    {
        public Vue_Stock_Adresse_Depot_ListDataStoreCloud():base("Vue_Stock_Adresse_Depot_Lists") { }
    }
}
