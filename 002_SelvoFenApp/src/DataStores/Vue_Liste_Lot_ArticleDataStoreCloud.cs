/*
 * Read-only list store for Vue_Liste_Lot_Article rows, with no extra queries.
 */
using SelvoFen.Constants;
using SelvoFen.Entities_Views;

namespace SelvoFen.App.DataStores
{
    public class Vue_Liste_Lot_ArticleDataStoreCloud : BaseDataStoreCloudOnlyReadList<Vue_Liste_Lot_Article>
    {
        public Vue_Liste_Lot_ArticleDataStoreCloud():base("Vue_Liste_Lot_Article") { }
    }
}
