/*
 * List-view row type adding only a constructor to Type_Palette.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Type_Palette_List : Type_Palette
    {
        public Vue_Type_Palette_List()
        {

        }
    }
}
