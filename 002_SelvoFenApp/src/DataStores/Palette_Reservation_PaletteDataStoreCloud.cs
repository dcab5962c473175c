/*
 * Store for the Palette_Reservation_Palette link, identified by its Palette_Reservation and
 * Palette pair through BaseDataStoreCloudNN.
 */
using ReactiveUI.Fody.Helpers;
using SelvoFen.Entities;
using SelvoFen.Helpers;
using SelvoFen.Entities_Lists;
using Splat;

namespace SelvoFen.App.DataStores
{
public class Palette_Reservation_PaletteDataStoreCloud : BaseDataStoreCloudNN<Palette_Reservation_Palette, Vue_Palette_Reservation_Palette_List>
{
    public Palette_Reservation_PaletteDataStoreCloud() : base("Palette_Reservation_Palettes", p => p.Palette_Reservation, p => p.Palette)
    {

    }

}
}
