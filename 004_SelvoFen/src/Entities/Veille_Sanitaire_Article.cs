/*
 * Links a Veille_Sanitaire id to an Article id and has no identifier of its own.
 */
namespace SelvoFen.Entities
{
	public class Veille_Sanitaire_Article
	{
		#region Properties
		public long Veille_Sanitaire { get; set; }
		public long Article { get; set; }
		#endregion
	}
}
