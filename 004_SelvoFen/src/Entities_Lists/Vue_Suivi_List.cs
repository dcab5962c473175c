/*
 * List row adding only a constructor to Suivi, named as Entities.Suivi.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Suivi_List : Entities.Suivi
    {
        public Vue_Suivi_List()
        {

        }
    }
}
