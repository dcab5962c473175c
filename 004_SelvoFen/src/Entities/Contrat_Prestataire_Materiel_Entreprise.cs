/*
 * Links a Contrat_Prestataire id to a Materiel_Entreprise id. Because the class also derives from
 * Materiel_Entreprise, the simple name Materiel_Entreprise inside it binds to the long property.
 */
namespace SelvoFen.Entities
{
	public class Contrat_Prestataire_Materiel_Entreprise : Materiel_Entreprise
	{
		#region Properties
		public long Contrat_Prestataire { get; set; }
        public long Materiel_Entreprise { get; set; }
		#endregion
	}
}
