/*
 * List-view row type adding only a constructor to Super_Budget.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Super_Budget_List : Super_Budget
    {
        public Vue_Super_Budget_List()
        {

        }
    }
}
