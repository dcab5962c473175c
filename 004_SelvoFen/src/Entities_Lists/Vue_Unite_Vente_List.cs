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

        /// <summary>
        /// The unit's code as the list view shows it ("UC" for the consumer unit).
        /// </summary>
        public string Code { get; set; }
    }
}
