/*
 * List-view row type adding only a constructor to Suivi_Commercial_Contact.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Suivi_Commercial_Contact_List : Suivi_Commercial_Contact
    {
        public Vue_Suivi_Commercial_Contact_List()
        {

        }
    }
}
