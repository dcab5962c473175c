/*
 * Read-only list store for Vue_Stock_Articles_Detail_Lot_Palette_List rows; it declares only its
 * constructor.
 */
using SelvoFen.Constants;
using SelvoFen.Entities_Views;

namespace SelvoFen.App.DataStores
{
    public class Vue_Stock_Articles_Detail_Lot_Palette_ListDataStoreCloud : BaseDataStoreCloudOnlyReadList<Vue_Stock_Articles_Detail_Lot_Palette_List>
    {
        public Vue_Stock_Articles_Detail_Lot_Palette_ListDataStoreCloud() :base("Vue_Stock_Articles_Detail_Lot_Palette_Lists") { }
    }
}
