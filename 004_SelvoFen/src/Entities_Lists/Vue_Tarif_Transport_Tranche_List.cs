/*
 * List-view row type adding only a constructor to Tarif_Transport_Tranche.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Tarif_Transport_Tranche_List : Tarif_Transport_Tranche
    {
        public Vue_Tarif_Transport_Tranche_List()
        {

        }
    }
}
