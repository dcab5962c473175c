/*
 * Reuses the eco-packaging nomenclature entity unchanged as a list row type.
 */
using SelvoFen.Entities;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Nomenclature_Eco_Emballage_List : Nomenclature_Eco_Emballage
    {
    }
}
