/*
 * List row for Security_Group, tagged with IVue_Security_List and adding no members.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Security_Group_List : Security_Group, IVue_Security_List
    {
        public Vue_Security_Group_List()
        {

        }
    }
}
