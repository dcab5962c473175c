/*
 * List-view row type adding only a constructor to Type_Plan_Controle.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Type_Plan_Controle_List : Type_Plan_Controle
    {
        public Vue_Type_Plan_Controle_List()
        {

        }
    }
}
