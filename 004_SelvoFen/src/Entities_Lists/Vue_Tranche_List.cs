using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Tranche_List : Tranche
    {
        /// <summary>
        /// Display shape of Tranche with no columns added yet.
        /// </summary>
        public Vue_Tranche_List()
        {

        }
    }
}
