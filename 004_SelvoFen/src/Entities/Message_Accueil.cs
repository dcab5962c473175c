/*
 * A titled message with an author, a link and a Date_Debut to Date_Fin range. Both dates are
 * non-nullable and have no StringFormat, and the class does not check that Date_Debut precedes
 * Date_Fin.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;

using System;

namespace SelvoFen.Entities
{
	public class Message_Accueil : EntityWithCreationInformations
	{
		#region Properties
		[Title("Titre")]
        public string Titre { get; set; }

        [Title("Texte")]
        public string Texte { get; set; }

        [Title("Auteur")]
        public string Auteur { get; set; }

        [Title("Lien")]
        public string Link { get; set; }

        [Title("Début")]
        public DateTime Date_Debut { get; set; }

        [Title("Fin")]
        public DateTime Date_Fin { get; set; }
		#endregion
	}
}
