/*
 * Store for RFA_Objectif records, registered under "RFA_Objectifs" and keyed by Identifiant, with
 * no members beyond those the base class supplies.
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
    public class RFA_ObjectifDataStoreCloud : BaseDataStoreCloud<RFA_Objectif, Vue_RFA_Objectif_List>
    {
        public RFA_ObjectifDataStoreCloud() : base("RFA_Objectifs", x => x.Identifiant) { }
    }
}
