/*
 * One ComAchat_Contenu entry, tied to an optional ComAchat id: a title, a comment and reply, an
 * optional responsible Salarie, an entry date, a Clos flag and an optional reply deadline.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;

using System;

namespace SelvoFen.Entities
{
	public class ComAchat_Contenu : EntityWithoutCreationInformations
	{
		#region Properties
		[Hide(true)]
        public long? ComAchat { get; set; }

        [Title("Titre")]
        public string Titre { get; set; }

        [Title("Commentaire")]
        public string Commentaire { get; set; }

        [Title("Commentaire Reponse")]
        public string Commentaire_Reponse { get; set; }

        [Hide(true)]
        public long? Salarie_Responsable { get; set; }

        /// <summary>
        /// Date_Saisie is a non-nullable DateTime, so an instance that never sets it holds
        /// DateTime.MinValue, whereas Delai_Reponse can be null.
        /// </summary>
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title("Date Saisie")]
        public DateTime Date_Saisie { get; set; }

        [Hide(true)]
        public bool Clos { get; set; }

        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title("Délai réponse")]
        public DateTime? Delai_Reponse { get; set; }
		#endregion
	}
}
