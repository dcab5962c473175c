/*
 * Has the same four properties as Personnalisation_Environnement, but as a separate type, so
 * filter content stays apart from environment content.
 */
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
	public class Personnalisation_Filtres : EntityWithCreationInformations
	{
		#region Properties
        public bool isAdmin { get; set; }

        public string Module { get; set; }

        public long? Utilisateur { get; set; }

        public string Contenu { get; set; }
		#endregion
	}
}
