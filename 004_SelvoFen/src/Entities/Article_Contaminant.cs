/*
 * Links an Article id to a Contaminant id and has no identifier of its own.
 */
namespace SelvoFen.Entities
{
	public class Article_Contaminant
	{
		#region Properties
		public long Article { get; set; }
		public long Contaminant { get; set; }
		#endregion
	}
}
