/*
 * Stores a Contenu string for each Module, with an optional Utilisateur id and an isAdmin flag,
 * and no display attributes.
 */
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
	public class Personnalisation_Environnement : EntityWithCreationInformations
	{
		#region Properties
        public bool isAdmin { get; set; }

        public string Module { get; set; }

        public long? Utilisateur { get; set; }

        public string Contenu { get; set; }
		#endregion
	}
}
