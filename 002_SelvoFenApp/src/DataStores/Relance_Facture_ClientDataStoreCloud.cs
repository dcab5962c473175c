/*
 * Store for the Relance_Facture_Client link, identified by the Relance and Facture_Client pair,
 * with base-class behavior only.
 */
using ReactiveUI.Fody.Helpers;
using SelvoFen.Entities;
using SelvoFen.Helpers;
using SelvoFen.Entities_Lists;
using Splat;

namespace SelvoFen.App.DataStores
{
public class Relance_Facture_ClientDataStoreCloud : BaseDataStoreCloudNN<Relance_Facture_Client, Vue_Relance_Facture_Client_List>
{
    public Relance_Facture_ClientDataStoreCloud() : base("Relance_Facture_Clients", p => p.Relance, p => p.Facture_Client)
    {

    }

}
}
