/*
 * Extends Palette_Reservation with a client label that has the title "Clients", plus Palette and
 * Client as non-nullable longs that read 0 when unset.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Views
{
    public partial class Vue_Palette_Reservation_List_By_Palette : Palette_Reservation
    {
        [Title("Clients")]
        public string MappedInformation_Client { get; set; }
        public long Palette { get; set; }
        public long Client { get; set; }
    }
}
