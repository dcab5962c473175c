/*
 * Links an Analyse id to a Fichier id, and also inherits from Fichier.
 */
namespace SelvoFen.Entities
{
	public class Analyse_Fichier : Fichier
	{
		#region Properties
		public long Analyse { get; set; }
		/// <summary>
		/// Inside this class the simple name Fichier binds to this long property, not to the base
		/// type.
		/// </summary>
		public long Fichier { get; set; }
		#endregion
	}
}
