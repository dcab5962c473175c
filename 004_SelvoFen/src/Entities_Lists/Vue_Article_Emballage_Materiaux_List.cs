/*
 * Reuses the article packaging-materials entity unchanged as a list row type.
 */
using SelvoFen.Entities;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Article_Emballage_Materiaux_List : Article_Emballage_Materiaux
    {
    }
}
