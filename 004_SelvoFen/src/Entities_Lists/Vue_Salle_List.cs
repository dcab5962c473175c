/*
 * List-view row type adding only a constructor to Salle.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Salle_List : Salle
    {
        public Vue_Salle_List()
        {

        }
    }
}
