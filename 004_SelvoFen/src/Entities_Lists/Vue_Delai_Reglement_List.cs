/*
 * Empty subclass of Delai_Reglement that gives its list rows their own type.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Delai_Reglement_List : Delai_Reglement
    {
    }
}
