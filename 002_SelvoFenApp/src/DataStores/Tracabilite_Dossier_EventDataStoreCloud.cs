/*
 * Cloud data store for Tracabilite_Dossier_Event built on the no-table base, which takes only an
 * API name and no key selector, exposing one list query per dossier.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using SelvoFen.InternalEntities;

namespace SelvoFen.App.DataStores
{
    public class Tracabilite_Dossier_EventDataStoreCloud : BaseDataStoreCloudNoTable<Tracabilite_Dossier_Event>
    {
        public Tracabilite_Dossier_EventDataStoreCloud() : base("Tracabilite_Dossier_Event") { }

        public async Task<IEnumerable<Tracabilite_Dossier_Event>?> GetTracaDossier(string dossier)
        {
            // The dossier text is appended unchanged, so "D1" requests ApiItemName +
            // "/GetTraca/D1".
            return await BaseDataStoreCloud.GetListOnlyIfConnected<Tracabilite_Dossier_Event>(ApiItemName + "/GetTraca/" + dossier, this);
        }
    }
}
