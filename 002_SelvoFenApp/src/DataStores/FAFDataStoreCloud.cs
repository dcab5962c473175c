/*
 * Client-side store for FAF records keyed by Identifiant, with no members beyond its constructor.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities.Base;

namespace SelvoFen.App.DataStores
{
    public class FAFDataStoreCloud : BaseDataStoreCloud<FAF, Vue_FAF_List>
    {
		public FAFDataStoreCloud() : base("FAFs", x => x.Identifiant) { }
    }
}
