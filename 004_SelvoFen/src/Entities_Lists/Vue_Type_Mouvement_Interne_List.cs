/*
 * List-view row type adding only a constructor to Type_Mouvement_Interne.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Type_Mouvement_Interne_List : Type_Mouvement_Interne
    {
        public Vue_Type_Mouvement_Interne_List()
        {

        }
    }
}
