/*
 * Binds RFA_Gamme_Ristourne_Exclues to the "RFA_Gamme_Ristourne_Exclues" route and gives
 * BaseDataStoreCloudNN the RFA and Gamme_Ristourne selectors, adding nothing else.
 */
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class RFA_Gamme_Ristourne_ExcluesDataStoreCloud : BaseDataStoreCloudNN<RFA_Gamme_Ristourne_Exclues, Vue_RFA_Gamme_Ristourne_Exclues_List>
    {
        public RFA_Gamme_Ristourne_ExcluesDataStoreCloud()
            : base("RFA_Gamme_Ristourne_Exclues", x => x.RFA, x => x.Gamme_Ristourne)
        { }
    }
}
