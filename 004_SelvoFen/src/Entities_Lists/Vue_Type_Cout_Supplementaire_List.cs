/*
 * List-view row type adding only a constructor to Type_Cout_Supplementaire.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Type_Cout_Supplementaire_List : Type_Cout_Supplementaire
    {
        public Vue_Type_Cout_Supplementaire_List()
        {

        }
    }
}
