/*
 * Extends Reservation_Quantite with a remaining balance, a hidden row colour, and text for
 * articles, client and contract.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Reservation_Quantite_List : Reservation_Quantite
    {
        /// <summary>
        /// A nullable double shown as Solde, right-aligned in the short non-integer format, with no
        /// footer.
        /// </summary>
        [Title("Solde"), StringFormat(StringFormatStandard.NonEntierShort), AlignmentFormat(AlignmentFormatValue.Right)]
        public double? Quantite_Restante { get; set; }

        [Hide(true)]
        public string Background_Color { get; set; }

        [Title("Articles")]
        public string MappedInformation_Articles { get; set; }

        [Title("Client")]
        public string MappedInformation_Client { get; set; }

        [Title("Contrat")]
        public string MappedInformation_Contrats { get; set; }
    }
}
