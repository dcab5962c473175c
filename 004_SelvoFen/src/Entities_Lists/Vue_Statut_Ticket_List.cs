/*
 * List-view row type adding only a constructor to Statut_Ticket.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Statut_Ticket_List : Statut_Ticket
    {
        public Vue_Statut_Ticket_List()
        {

        }
    }
}
