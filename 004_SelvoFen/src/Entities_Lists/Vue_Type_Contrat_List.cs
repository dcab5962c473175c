/*
 * List-view row type adding only a constructor to Type_Contrat.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Type_Contrat_List : Type_Contrat
    {
        public Vue_Type_Contrat_List()
        {

        }
    }
}
