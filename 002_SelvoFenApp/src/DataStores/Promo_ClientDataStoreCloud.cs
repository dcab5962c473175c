/*
 * Store for Promo_Client pair records under "Promo_Clients", giving the base selectors that read
 * each record's Promo and Client.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class Promo_ClientDataStoreCloud : BaseDataStoreCloudNN<Promo_Client, Vue_Promo_Client_List>
    {
        public Promo_ClientDataStoreCloud()
            : base("Promo_Clients", (x) => x.Promo, (x) => x.Client)
        {
        }
    }
}
