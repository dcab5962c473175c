/*
 * List-view row type adding only a constructor to Statut.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Statut_List : Statut
    {
        public Vue_Statut_List()
        {

        }
    }
}
