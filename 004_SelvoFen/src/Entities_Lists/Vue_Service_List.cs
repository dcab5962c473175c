/*
 * List-view row type adding only a constructor to Service.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Service_List : Service
    {
        public Vue_Service_List()
        {

        }
    }
}
