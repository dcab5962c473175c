/*
 * Describes a Prestataire contract with optional Prestataire and Service numbers and a contract
 * number. It has signature, start, end and closing dates and an annual passage count, plus
 * true/false flags for contract type, Declenchement and closure.
 */
using System;
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
    public class Contrat_Prestataire : EntityWithCreationInformations
    {
        [Hide(true)]
        public long? Prestataire { get; set; }
        [Title("Numéro")]
        public string Numero { get; set; }

        /// <summary>
        /// A plain bool, so only two contract types can be told apart, and an unset value is false.
        /// </summary>
        [Hide(true)]
        public bool Type_Contrat { get; set; }

        [Title("Date Signature")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Signature { get; set; }

        [Title("Commentaire")]
        public string Commentaire { get; set; }

        [Hide(true)]
        public long? Service { get; set; }

        [Title("Nbre Passages Annuel")]
        public int? Nombre_Passage_Annuel { get; set; }

        [Hide(true)]
        public bool Declenchement { get; set; }

        /// <summary>
        /// Clos and Date_Cloture are separate fields, and nothing in this class ties one to the
        /// other.
        /// </summary>
        [Title("Clos")]
        public bool Clos { get; set; }
        [Title("Date Cloture")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Cloture { get; set; }
        [Title("Date Début")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Debut { get; set; }
        [Title("Date Fin")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Fin { get; set; }
    }
}
