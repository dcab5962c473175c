/*
 * Binds RFA_Gamme_Ristourne to the "RFA_Gamme_Ristournes" route and gives BaseDataStoreCloudNN the
 * RFA and Gamme_Ristourne selectors.
 */
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class RFA_Gamme_RistourneDataStoreCloud : BaseDataStoreCloudNN<RFA_Gamme_Ristourne, Vue_RFA_Gamme_Ristourne_List>
    {
        public RFA_Gamme_RistourneDataStoreCloud()
            : base("RFA_Gamme_Ristournes", x => x.RFA, x => x.Gamme_Ristourne)
        { }
    }
}
