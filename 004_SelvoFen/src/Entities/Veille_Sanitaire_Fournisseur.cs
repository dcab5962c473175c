/*
 * Links a Veille_Sanitaire to a Fournisseur, both by nullable id, and records a Reponse flag.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
	public class Veille_Sanitaire_Fournisseur : EntityWithoutCreationInformations
	{
		#region Properties
		[Hide(true)]
        public long? Veille_Sanitaire { get; set; }

        [Hide(true)]
        public long? Fournisseur { get; set; }

        /// <summary>
        /// Unlike the two ids above, Reponse has neither a Title nor a Hide attribute, and it
        /// defaults to false.
        /// </summary>
        public bool Reponse { get; set; }
		#endregion
	}
}
