/*
 * A titled Libelle and a hidden int OrderAffichage; Compte_Comptable refers to this entity through
 * its Regroupement_Comptable id.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
	public class Regroupement_Comptable : EntityWithCreationInformations
	{
		#region Properties
		[Title("Libelle")]
        public string Libelle { get; set; }

        [Hide(true)]
        public int OrderAffichage { get; set; }
		#endregion
	}
}
