/*
 * Binds RFA_Client_Exclus to the "RFA_Client_Exclus" route and gives BaseDataStoreCloudNN the RFA
 * and Client selectors.
 */
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class RFA_Client_ExclusDataStoreCloud : BaseDataStoreCloudNN<RFA_Client_Exclus, Vue_RFA_Client_Exclus_List>
    {
        public RFA_Client_ExclusDataStoreCloud()
            : base("RFA_Client_Exclus", x => x.RFA, x => x.Client)
        { }
    }
}
