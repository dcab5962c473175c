/*
 * Cloud data store for Barometre_Social records on the "Barometre_Socials" route, using
 * Identifiant as the key selector. It adds two per-user yes/no queries built on the inherited
 * connection-guarded item helper.
 */
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{

    public class Barometre_SocialDataStoreCloud : BaseDataStoreCloud<Barometre_Social, Vue_Barometre_Social_List>
    {
        public Barometre_SocialDataStoreCloud() : base("Barometre_Socials", x => x.Identifiant)
        { }

        public async Task<bool> HasConnectedTodayAsync(long? iduser)
        {
            // A null iduser becomes 0 through GetValueOrDefault, so the request is still sent, for
            // example as .../HasConnectedToday/0.
            return await GetItemOnlyIfConnected<bool>(ApiItemName + "/HasConnectedToday/" + iduser.GetValueOrDefault().ToString(), this);

        }

        public async Task<bool> HasDisconnectedTodayAsync(long? iduser)
        {
            return await GetItemOnlyIfConnected<bool>(ApiItemName + "/HasDisconnectedToday/" + iduser.GetValueOrDefault().ToString(), this);

        }
    }
}
