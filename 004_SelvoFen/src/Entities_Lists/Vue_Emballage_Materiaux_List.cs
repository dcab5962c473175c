/*
 * Reuses the packaging-materials entity unchanged as a list row type.
 */
using SelvoFen.Entities;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Emballage_Materiaux_List : Emballage_Materiaux
    {
    }
}
