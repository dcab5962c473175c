/*
 * Dated record for one hidden Fournisseur with a label, a nullable Montant, and Pourcentage,
 * Periodicite and Effectif_Marge flags. Ristourne_Fournisseur_Article and
 * Ristourne_Fournisseur_Client pair it with articles and clients.
 */
using System;
using SelvoFen.Entities.Base;
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public class Ristourne_Fournisseur : EntityWithCreationInformations
    {
        [Title("Libelle")]
        public string Libelle { get; set; }
        [Title("Date Début")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime Date_Debut { get; set; }

        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title("Date Fin")]
        public DateTime Date_Fin { get; set; }

        [Hide(true)]
        public long Fournisseur { get; set; }

        [StringFormat(StringFormatStandard.NonEntierShort)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Title("Montant")]
        public double? Montant { get; set; }
        /// <summary>
        /// Pourcentage is titled "Est pourcentage ?" and sits beside Montant, which keeps the
        /// NonEntierShort format whatever the flag holds.
        /// </summary>
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Title("Est pourcentage ?")]
        public bool Pourcentage { get; set; }

        /// <summary>
        /// AlignmentFormat is set on a field that is also marked hidden.
        /// </summary>
        [Hide(true)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        public bool Periodicite { get; set; }
        [Hide(true)]
        public bool Effectif_Marge { get; set; }
    }
}
