/*
 * List-view row type adding only a constructor to Type_FAF.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Type_FAF_List : Type_FAF
    {
        public Vue_Type_FAF_List()
        {

        }
    }
}
