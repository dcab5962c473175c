/*
 * Reuses the departure pallet entity unchanged as a list row type.
 */
using SelvoFen.Entities;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Palette_Depart_List : Palette_Depart
    {
    }
}
