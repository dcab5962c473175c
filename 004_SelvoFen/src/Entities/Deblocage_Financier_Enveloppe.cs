/*
 * Dated, labelled amount tied to one hidden Enveloppe_Dollar value, with an Exclu_Credit flag
 * titled "Exclusion Déblocage".
 */
using SelvoFen.Entities.Base;
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;
using System;
using System.Linq;

namespace SelvoFen.Entities
{
    public class Deblocage_Financier_Enveloppe : EntityWithCreationInformations
    {
        [Title(ResourceKeys.Libelle)]
        public string Libelle { get; set; }
        /// <summary>
        /// Montant is nullable, so a row may lack an amount even though the column is marked with a
        /// Sum footer.
        /// </summary>
        [Title("Montant")]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        public double? Montant { get; set; }
        [Hide(true)]
        public long Enveloppe_Dollar { get; set; }
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title("Date Déblocage")]
        public DateTime? Date_Deblocage { get; set; }
        [Title("Exclusion Déblocage")]
        public bool Exclu_Credit { get; set; }
    }
}
