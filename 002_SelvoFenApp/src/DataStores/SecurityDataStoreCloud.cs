/*
 * Store for Security records, registered under "Securitys" and keyed by Identifiant, with no
 * members beyond those the base class supplies.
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
    public class SecurityDataStoreCloud : BaseDataStoreCloud<Security, Vue_Security_List>
    {
        public SecurityDataStoreCloud() : base("Securitys", x => x.Identifiant) { }
    }
}
