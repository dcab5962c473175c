/*
 * Adds three titled strings, Titre, Texte and Auteur, on top of EntityWithCreationInformations.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
	public class Citation : EntityWithCreationInformations
	{
		#region Properties
		[Title("Titre")]
        public string Titre { get; set; }

        [Title("Texte")]
        public string Texte { get; set; }

        [Title("Auteur")]
        public string Auteur { get; set; }
		#endregion
	}
}
