/*
 * Read-only store for Sage_Export_Comptes_Tiers rows: it derives from
 * BaseDataStoreCloudOnlyReadList and gives the base only a name, with no key selector or separate
 * list-view type.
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
    public class Sage_Export_Comptes_TiersDataStoreCloud : BaseDataStoreCloudOnlyReadList<Sage_Export_Comptes_Tiers>
    {
        public Sage_Export_Comptes_TiersDataStoreCloud() : base("Sage_Export_Comptes_Tiers") { }
    }
}
