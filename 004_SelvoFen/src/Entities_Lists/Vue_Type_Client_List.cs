/*
 * List-view row type adding only a constructor to Type_Client.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Type_Client_List : Type_Client
    {
        public Vue_Type_Client_List()
        {

        }
    }
}
