/*
 * Holds one pallet balance row: account, carrier and pallet type as strings plus a Solde double,
 * with no base class and no identifier. Solde is right-aligned, NonEntier-formatted and tagged
 * with a Sum footer.
 */
using System;

namespace SelvoFen.Entities
{
    public class Solde_Palette_Fournisseur
    {
        [SelvoFen.Attributes.Title("Compte")]
        public string Compte { get; set; }

        [SelvoFen.Attributes.Title("Transporteur")]
        public string Transporteur { get; set; }

        [SelvoFen.Attributes.Title("Type Palette")]
        public string Type_Palette { get; set; }

        [SelvoFen.Attributes.Title("Solde")]
        [SelvoFen.Attributes.AlignmentFormat(SelvoFen.Attributes.AlignmentFormatValue.Right)]
        [SelvoFen.Attributes.StringFormat(SelvoFen.Attributes.StringFormatStandard.NonEntier)]
        [SelvoFen.Attributes.Footer(SelvoFen.Attributes.FooterType.Sum)]
        public double Solde { get; set; }
    }
}
