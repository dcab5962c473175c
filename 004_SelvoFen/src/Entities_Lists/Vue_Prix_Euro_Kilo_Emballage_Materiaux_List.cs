/*
 * Adds no members; a row holds only what Prix_Euro_Kilo_Emballage_Materiaux declares.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Prix_Euro_Kilo_Emballage_Materiaux_List : Prix_Euro_Kilo_Emballage_Materiaux
    {
    }
}
