/*
 * Like Caracteristique but without a category: a label and a unit, each with an _En variant, and
 * all four properties are titled.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
	public class Caracteristique_Physico_Chimique : EntityWithoutCreationInformations
	{
		#region Properties
		[Title("Libelle")]
        public string Libelle { get; set; }

        [Title("Unité")]
        public string Unite { get; set; }

        [Title("Libelle En")]
        public string Libelle_En { get; set; }

        [Title("Unité En")]
        public string Unite_En { get; set; }
		#endregion
	}
}
