/*
 * List-view row type adding only a constructor to Salarie_Type_Contrat.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Salarie_Type_Contrat_List : Salarie_Type_Contrat
    {
        public Vue_Salarie_Type_Contrat_List()
        {

        }
    }
}
