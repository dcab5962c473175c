/*
 * Adds no members; a row holds only what Palette_Reservation_Palette declares.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Palette_Reservation_Palette_List : Palette_Reservation_Palette
    {
    }
}
