/*
 * Store for Ristourne_Fournisseur–Client link records: the base receives the
 * "Ristourne_Fournisseur_Clients" name and two selectors, the rebate first and the client second,
 * as a composite key.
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
    public class Ristourne_Fournisseur_ClientDataStoreCloud : BaseDataStoreCloudNN<Ristourne_Fournisseur_Client, Vue_Ristourne_Fournisseur_Client_List>
    {
        public Ristourne_Fournisseur_ClientDataStoreCloud() : base("Ristourne_Fournisseur_Clients", x => x.Ristourne_Fournisseur, x => x.Client) { }
    }
}
