/*
 * List-view row type adding only a constructor to Utilisateur_Type_Ticket.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Utilisateur_Type_Ticket_List : Utilisateur_Type_Ticket
    {
        public Vue_Utilisateur_Type_Ticket_List()
        {

        }
    }
}
