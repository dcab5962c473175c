/*
 * Uses the Fonction entity unchanged as a list row type.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities_Lists.Base;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Fonction_List : SelvoFen.Entities.Fonction
    {
    }
}
