/*
 * List-view row type adding only a constructor to Type_Paiement_Budget.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Type_Paiement_Budget_List : Type_Paiement_Budget
    {
        public Vue_Type_Paiement_Budget_List()
        {

        }
    }
}
