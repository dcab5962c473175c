/*
 * Empty subclass of Ristourne_Fournisseur_Client that gives its list rows their own type.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Ristourne_Fournisseur_Client_List : Ristourne_Fournisseur_Client
    {
    }
}
