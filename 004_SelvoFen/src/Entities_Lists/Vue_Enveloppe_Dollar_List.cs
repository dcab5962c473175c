/*
 * Dollar envelope list row that extends Enveloppe_Dollar with two balance values and a bank label.
 * All three carry literal French titles, and both balances are right-aligned with the NonEntier
 * format.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities_Lists.Base;
using System.Drawing;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Enveloppe_Dollar_List : SelvoFen.Entities.Enveloppe_Dollar
    {
        /// <summary>
        /// The footer uses FooterType.Average, while the next balance uses Sum, so the two columns
        /// are totalled differently.
        /// </summary>
        [Title("Solde Réservation")]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Average)]
        public double MappedInformation_Solde
        {
            get;
            set;
        }

        [Title("Solde Déblocage")]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        public double MappedInformation_Solde_Financier
        {
            get;
            set;
        }

        [Title("Banque")]
        public string MappedInformation_Banque
        {
            get;
            set;
        }
    }
}
