/*
 * Reuses the client-carrier entity unchanged as a list row type.
 */
using SelvoFen.Entities;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Client_Transporteur_List : Client_Transporteur
    {
    }
}
