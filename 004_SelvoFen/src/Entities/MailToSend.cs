/*
 * An outgoing mail record: send date, subject, body, recipient and CC strings, an attached file
 * name and path, and the Envoye and Annule flags.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;

using System;

namespace SelvoFen.Entities
{
	public class MailToSend : EntityWithoutCreationInformations
	{
		#region Properties
		/// <summary>
		/// This date is non-nullable, so an unset send date reads DateTime.MinValue.
		/// </summary>
		[Title("Date Envoi")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime Date_Envoi { get; set; }

        [Title("Sujet")]
        public string Sujet { get; set; }

        [Hide(true)]
        public string Message { get; set; }

        /// <summary>
        /// Destinataires and DestinatairesCC are each a single string; this class does not define
        /// how several addresses are separated.
        /// </summary>
        [Title("Destinataires")]
        public string Destinataires { get; set; }

        [Hide(true)]
        public string DestinatairesCC { get; set; }

        [Hide(true)]
        public string NomFichier { get; set; }

        [Hide(true)]
        public string CheminFichier { get; set; }

        /// <summary>
        /// Envoye and Annule are independent bools that are both false on a new instance, and
        /// nothing here prevents both from being true.
        /// </summary>
        [Title("Envoye")]
        public bool Envoye { get; set; }

        [Title("Annule")]
        public bool Annule { get; set; }
		#endregion
	}
}
