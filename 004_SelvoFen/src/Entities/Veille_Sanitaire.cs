/*
 * Record with two dates formatted with DateSansHeure, three titled text fields and two hidden
 * nullable long references, Famille and Origine. All titles are literal strings, even though
 * ResourceKeys is imported.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

using System;

namespace SelvoFen.Entities
{
    public class Veille_Sanitaire : EntityWithCreationInformations
    {
        [Title("Date Enregistrement")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Enregistrement { get; set; }
        /// <summary>
        /// Date_Cloture is independent of Date_Enregistrement here; nothing in this class orders
        /// the two dates or requires one before the other.
        /// </summary>
        [Title("Date Cloture")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Cloture { get; set; }
        [Title("Notification")]
        public string Notification { get; set; }
        [Title("Motif")]
        public string Motif { get; set; }
        [Title("Commentaire")]
        public string Commentaire { get; set; }
        [Hide]
        public long? Famille { get; set; }
        [Hide]
        public long? Origine { get; set; }
    }
}
