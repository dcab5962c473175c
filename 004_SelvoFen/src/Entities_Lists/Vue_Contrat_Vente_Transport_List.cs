/*
 * Empty subclass of Contrat_Vente_Transport that gives its list rows their own type.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Contrat_Vente_Transport_List : Contrat_Vente_Transport
    {
    }
}
