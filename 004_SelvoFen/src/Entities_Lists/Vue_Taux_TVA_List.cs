/*
 * List-view row type adding only a constructor to Taux_TVA.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Taux_TVA_List : Taux_TVA
    {
        public Vue_Taux_TVA_List()
        {

        }
    }
}
