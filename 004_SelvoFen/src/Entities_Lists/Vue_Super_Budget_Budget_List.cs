/*
 * Uses Super_Budget_Budget unchanged as a list row type.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities_Lists.Base;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Super_Budget_Budget_List : SelvoFen.Entities.Super_Budget_Budget
    {
    }
}
