/*
 * List-view row type adding only a constructor to Suivi_Commercial_Salarie.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Suivi_Commercial_Salarie_List : Suivi_Commercial_Salarie
    {
        public Vue_Suivi_Commercial_Salarie_List()
        {

        }
    }
}
