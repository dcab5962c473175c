/*
 * List-view row type adding nothing to RFA_Client beyond a constructor.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_RFA_Client_List : RFA_Client
    {
        public Vue_RFA_Client_List()
        {

        }
    }
}
