/*
 * A category referenced by Caracteristique.Categorie_Caracteristique, with a label, an int OrderFT
 * titled "Ordre FT", a hidden IsNutritionnel flag and a Libelle_En variant.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
	public class Categorie_Caracteristique : EntityWithoutCreationInformations
	{
		#region Properties
		[Title("Libelle")]
        public string Libelle { get; set; }

        [Title("Ordre FT")]
        public int OrderFT { get; set; }

        [Hide(true)]
        public bool IsNutritionnel { get; set; }

        [Title("Libelle En")]
        public string Libelle_En { get; set; }
		#endregion
	}
}
