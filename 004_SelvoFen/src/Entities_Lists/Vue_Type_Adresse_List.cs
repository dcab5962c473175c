/*
 * List-view row type adding only a constructor to Type_Adresse.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Type_Adresse_List : Type_Adresse
    {
        public Vue_Type_Adresse_List()
        {

        }
    }
}
