/*
 * List-view row type adding only a constructor to Type_Remise.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Type_Remise_List : Type_Remise
    {
        public Vue_Type_Remise_List()
        {

        }
    }
}
