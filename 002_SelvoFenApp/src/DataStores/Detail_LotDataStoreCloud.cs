/*
 * Maps lot-detail entities and their list view onto the base store under "Detail_Lots", keyed by
 * Identifiant, with no extra methods.
 */
namespace SelvoFen.App.DataStores
{
    using SelvoFen.Entities;
    using SelvoFen.Entities_Lists;

public class Detail_LotDataStoreCloud : BaseDataStoreCloud<Detail_Lot, Vue_Detail_Lot_List>
    {
        public Detail_LotDataStoreCloud() : base("Detail_Lots", x => x.Identifiant)
        { }
   }
}
