using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Detail_Commande_Client_EDI_List : Detail_Commande_Client_EDI
    {
        /// <summary>
        /// The article found for the EDI line (0 or null when none).
        /// </summary>
        public long? Article { get; set; }
    }
}
