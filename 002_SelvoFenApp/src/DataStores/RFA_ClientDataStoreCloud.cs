/*
 * Store for the RFA–Client link records: the base gets the "RFA_Clients" name and two selectors,
 * RFA then Client, instead of a single Identifiant key.
 */
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using SelvoFen.Helpers;
using System.Net.Http;
using System.Net.Http.Headers;

namespace SelvoFen.App.DataStores
{
    public class RFA_ClientDataStoreCloud : BaseDataStoreCloudNN<RFA_Client, Vue_RFA_Client_List>
    {
        public RFA_ClientDataStoreCloud() : base("RFA_Clients", x => x.RFA, x => x.Client) { }
    }
}
