/*
 * Extends Deblocage_Financier_Enveloppe with two nullable, right-aligned long non-integer figures
 * and a hidden colour. The first figure has an Average footer and the second a Sum footer.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Deblocage_Financier_Enveloppe_List : Deblocage_Financier_Enveloppe
    {

        /// <summary>
        /// Nullable, so a row without an envelope value holds null rather than 0.
        /// </summary>
        [Title("Euro/Dollar")]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierLong)]
        [Footer(FooterType.Average)]
        public double? MappedInformation_Enveloppe { get; set; }

        [Title("Solde")]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierLong)]
        [Footer(FooterType.Sum)]
        public double? Solde { get; set; }

        [Hide(true)]
        public string Background_Color { get; set; }
    }
}
