using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Unite_Vente_List : Unite_Vente
    {
        /// <summary>
        /// Display shape of Unite_Vente with no columns added yet.
        /// </summary>
        public Vue_Unite_Vente_List()
        {

        }
    }
}
