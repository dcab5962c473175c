/*
 * List-view row type adding only a constructor to Type_Conditionnement.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Type_Conditionnement_List : Type_Conditionnement
    {
        public Vue_Type_Conditionnement_List()
        {

        }
    }
}
