/*
 * List row for Security, implementing IVue_Security_List with no extra members.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Security_List : Security, IVue_Security_List
    {
        public Vue_Security_List()
        {

        }
    }
}
