/*
 * A titled label and unit with a Libelle_En variant, plus a hidden non-nullable
 * Categorie_Caracteristique id, so an unset category reads 0.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
	public class Caracteristique : EntityWithoutCreationInformations
	{
		#region Properties
		[Title("Libelle")]
        public string Libelle { get; set; }

        [Hide(true)]
        public long Categorie_Caracteristique { get; set; }

        [Title("Unite")]
        public string Unite { get; set; }

        [Title("Libelle En")]
        public string Libelle_En { get; set; }
		#endregion
	}
}
