/*
 * List-view row type adding only a constructor to Sex.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Sex_List : Sex
    {
        public Vue_Sex_List()
        {

        }
    }
}
