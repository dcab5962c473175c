/*
 * List row for Reservation_Dollar adding text columns for the linked supplier invoice, credit note
 * and order, envelope details and banks, plus two numeric columns with footers.
 */
using SelvoFen.Entities;
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Reservation_Dollar_List : Reservation_Dollar
    {
        [Title("Facture Fournisseur")]
        public string MappedInformation_Facture_Fournisseur { get; set; }
        [Title("Avoir Fournisseur")]
        public string MappedInformation_Avoir_Fournisseur { get; set; }
        [Title("Commande Fournisseur")]
        public string MappedInformation_Commande_Fournisseur { get; set; }
        /// <summary>
        /// The rate uses Footer(FooterType.Average), while Montant_Euro uses FooterType.Sum,
        /// matching a ratio against an amount; it is shown right-aligned in NonEntierLong format.
        /// </summary>
        [Title("Euro/Dollar")]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierLong)]
        [Footer(FooterType.Average)]
        public double? MappedInformation_Enveloppe { get; set; }

        [Title("Deblocage Financier")]
        public string MappedInformation_Deblocage_Financier_Enveloppe { get; set; }
        [Title("Numéro Enveloppe")]
        public string MappedInformation_Enveloppe_Numero { get; set; }

        /// <summary>
        /// Euro amount, right-aligned in MonetaireShort format with a Sum footer; null means the
        /// row holds no amount.
        /// </summary>
        [Title("Montant €")]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.MonetaireShort)]
        [Footer(FooterType.Sum)]
        public double? Montant_Euro { get; set; }

        [Title("Banque Transite")]
        public string MappedInformation_Transit_Banque { get; set; }

        [Title("Banque Non Debitée")]
        public string MappedInformation_Non_Debite_Banque { get; set; }

        /// <summary>
        /// Hidden colour string set from outside; no logic in this class fills it.
        /// </summary>
        [Hide(true)]
        public string Background_Color { get; set; }

        public Vue_Reservation_Dollar_List()
        {

        }
    }
}
