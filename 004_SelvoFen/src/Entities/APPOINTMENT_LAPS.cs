/*
 * Describes one calendar appointment as a flat record. It holds string ids for the appointment and
 * its calendar, start and end dates, subject, location and attendees, an HTML body, attachments
 * and an optional Salarie number. The attributes give captions and a date-only format.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using System;

namespace SelvoFen.Entities
{
    public class APPOINTMENT_LAPS : EntityWithoutCreationInformations
    {
        [Hide(true)]
        public string appointment_id { get; set; }
        [Hide(true)]
        public string calendar_id { get; set; }

        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title("Début")]
        public DateTime? debut { get; set; }
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title("Fin")]
        public DateTime? fin { get; set; }
        [Title("Sujet")]
        public string sujet { get; set; }
        [Title("Emplacement")]
        public string lieu { get; set; }
        [Title("Invités")]
        public string attendees { get; set; }
        [Hide(true)]
        [Title("Body")]
        public string bodyHtml { get; set; }
        [Hide(true)]
        [Title("Pièces jointes")]
        public string Attachments { get; set; }

        /// <summary>
        /// Nullable, so an appointment can be stored with no Salarie value.
        /// </summary>
        [Hide(true)]
        public long? Salarie { get; set; }
    }
}
