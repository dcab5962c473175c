/*
 * List row for Type_Ticket adding one untitled text field, MappedInformation_Salarie_Saisie.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Type_Ticket_List : Type_Ticket
    {
        public string MappedInformation_Salarie_Saisie { get; set; }
        public Vue_Type_Ticket_List()
        {

        }
    }

}
