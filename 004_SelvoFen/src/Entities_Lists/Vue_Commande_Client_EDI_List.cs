using SelvoFen.Attributes;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    /// <summary>
    /// List row for an EDI client order that adds the client and a hidden row colour.
    /// </summary>
    public class Vue_Commande_Client_EDI_List : Commande_Client_EDI
    {
        #region BorderColor
        [Hide(true)]
        public string Background_Color { get; set; }
        #endregion

        [Title("Client")]
        public string MappedInformation_Client { get; set; }

        /// <summary>
        /// Line numbers (DL_N_LIGN) of the EDI order's lines.
        /// </summary>
        public string DL_N_LIGN { get; set; }
    }
}
