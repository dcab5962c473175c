/*
 * Describes a support ticket: nullable, date-only creation, start, end and closing dates, a
 * subject, hidden references for type, client, depot, article, famille, responder and status, and
 * four request flags for label, data sheet, sample and price.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;
using System;

namespace SelvoFen.Entities
{
    public class Ticket : EntityWithCreationInformations
    {
        [Title("Date Création")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Creation { get; set; }

        [Title("Sujet")]
        public string Sujet { get; set; }

        [Hide(true)]
        public long? Type_Ticket { get; set; }

        [Hide(true)]
        public long? Client { get; set; }

        [Hide(true)]
        public long? Depot { get; set; }

        [Hide(true)]
        public long? Article { get; set; }

        /// <summary>
        /// Famille and Salarie_Repondeur are non-nullable longs, unlike the other references, so an
        /// unset one reads 0.
        /// </summary>
        [Hide(true)]
        public long Famille { get; set; }

        [Hide(true)]
        public long Salarie_Repondeur { get; set; }

        /// <summary>
        /// Article_Libre holds free text alongside the optional long Article value.
        /// </summary>
        [Hide(true)]
        public string Article_Libre { get; set; }

        [Title("Début")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Debut { get; set; }

        [Title("Fin")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Fin { get; set; }

        /// <summary>
        /// Quantite is a string, so the type does not restrict it to a number.
        /// </summary>
        [Title("Quantité")]
        public string Quantite { get; set; }

        [Hide(true)]
        public bool Alerte_Creation { get; set; }

        /// <summary>
        /// Aboutissement is hidden free text.
        /// </summary>
        [Hide(true)]
        public string Aboutissement { get; set; }

        [Hide(true)]
        public long? Statut_Ticket { get; set; }

        [Title("Etiquette")]
        public bool Demande_Etiquette { get; set; }

        [Title("Fiche Technique")]
        public bool Demande_FT { get; set; }

        [Title("Echantillon")]
        public bool Demande_Echantillon { get; set; }

        [Title("Tarif")]
        public bool Demande_Tarif { get; set; }

        /// <summary>
        /// Date_Cloture has a date-only format but is hidden.
        /// </summary>
        [Hide(true)]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Cloture { get; set; } 
    }
}
