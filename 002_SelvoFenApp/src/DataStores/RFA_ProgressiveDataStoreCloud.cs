/*
 * Store for RFA_Progressive records, registered under "RFA_Progressives" and keyed by Identifiant,
 * with no members beyond those the base class supplies.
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
    public class RFA_ProgressiveDataStoreCloud : BaseDataStoreCloud<RFA_Progressive, Vue_RFA_Progressive_List>
    {
        public RFA_ProgressiveDataStoreCloud() : base("RFA_Progressives", x => x.Identifiant) { }
    }
}
