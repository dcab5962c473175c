/*
 * Binds the base cloud store to the Commission_MOMs resource with Identifiant as key and adds no
 * members.
 */
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class Commission_MOMDataStoreCloud : BaseDataStoreCloud<Commission_MOM, Vue_Commission_MOM_List>
    {
        public Commission_MOMDataStoreCloud() :
            base("Commission_MOMs", itemPrimaryKey: x => x.Identifiant)
        {

        }
    }
}
