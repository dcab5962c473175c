/*
 * Uses the Etat_Entreprise entity unchanged as a list row type.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities_Lists.Base;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Etat_Entreprise_List : SelvoFen.Entities.Etat_Entreprise
    {
    }
}
