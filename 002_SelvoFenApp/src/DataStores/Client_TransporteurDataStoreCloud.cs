/*
 * Binds Client_Transporteur to the "Client_Transporteurs" route and gives BaseDataStoreCloudNN the
 * Client and Transporteur selectors.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class Client_TransporteurDataStoreCloud : BaseDataStoreCloudNN<Client_Transporteur, Vue_Client_Transporteur_List>
    {
        public Client_TransporteurDataStoreCloud()
            : base("Client_Transporteurs", x => x.Client, x => x.Transporteur)
        { }
    }
}
