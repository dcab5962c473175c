/*
 * Holds two numbered validations for one Article id; each has a comment, an optional Valideur id
 * and an optional date.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;

using System;

namespace SelvoFen.Entities
{
	public class Validation_Etiquette : EntityWithCreationInformations
	{
		#region Properties
		[Hide(true)]
        public long Article { get; set; }

        [Hide(true)]
        public string Commentaire1 { get; set; }

        [Hide(true)]
        public long? Valideur1 { get; set; }

        /// <summary>
        /// Only the two dates are titled, and both are nullable, so either validation can be
        /// recorded without the other.
        /// </summary>
        [Title("Date Validation 1")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Validation1 { get; set; }

        [Hide(true)]
        public string Commentaire2 { get; set; }

        [Hide(true)]
        public long? Valideur2 { get; set; }

        [Title("Date Validation 2")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Validation2 { get; set; }
		#endregion
	}
}
