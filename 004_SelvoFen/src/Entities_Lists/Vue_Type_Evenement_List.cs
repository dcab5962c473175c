/*
 * List-view row type adding only a constructor to Type_Evenement.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Type_Evenement_List : Type_Evenement
    {
        public Vue_Type_Evenement_List()
        {

        }
    }
}
