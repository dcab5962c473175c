/*
 * Describes a VAT rate: its numeric Valeur, a label, an int Code, purchase and sale account
 * numbers as strings, and Neutralise and IsCorse flags.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public class Taux_TVA : EntityWithCreationInformations
    {
        /// <summary>
        /// Valeur is right-aligned, NonEntier-formatted and tagged with a Sum footer, even though
        /// it holds a rate.
        /// </summary>
        [SelvoFen.Attributes.AlignmentFormat(SelvoFen.Attributes.AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [SelvoFen.Attributes.Footer(FooterType.Sum)]
        [Title(ResourceKeys.Taux_TVA_Valeur)]
        public double Valeur { get; set; }

        [Title(ResourceKeys.Taux_TVA_Libelle)]
        public string Libelle { get; set; }

        [Title(ResourceKeys.Taux_TVA_Code)]
        public int Code { get; set; }

        /// <summary>
        /// Both account numbers are strings, so leading zeros are kept.
        /// </summary>
        [Title(ResourceKeys.Taux_TVA_Compte_Comptable_Achat)]
        public string Compte_Comptable_Achat { get; set; }

        [Title(ResourceKeys.Taux_TVA_Compte_Comptable_Vente)]
        public string Compte_Comptable_Vente { get; set; }

        [Title(ResourceKeys.Taux_TVA_Neutralise)]
        public bool Neutralise { get; set; }

        [Title("TVA Corse ?")]
        public bool IsCorse { get; set; }
    }
}
