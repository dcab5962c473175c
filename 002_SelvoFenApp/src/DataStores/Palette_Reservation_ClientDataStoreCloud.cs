/*
 * Store for the Palette_Reservation_Client link, identified by its Palette_Reservation and Client
 * pair through BaseDataStoreCloudNN.
 */
using ReactiveUI.Fody.Helpers;
using SelvoFen.Entities;
using SelvoFen.Helpers;
using SelvoFen.Entities_Lists;
using Splat;

namespace SelvoFen.App.DataStores
{
public class Palette_Reservation_ClientDataStoreCloud : BaseDataStoreCloudNN<Palette_Reservation_Client, Vue_Palette_Reservation_Client_List>
{
    public Palette_Reservation_ClientDataStoreCloud() : base("Palette_Reservation_Clients", p => p.Palette_Reservation, p => p.Client)
    {

    }

}
}
