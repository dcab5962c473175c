/*
 * Stores an optional Minimum, Moyenne and Maximum for one article and one
 * Caracteristique_Physico_Chimique. The class does not check that Minimum ≤ Moyenne ≤ Maximum.
 */
namespace SelvoFen.Entities
{
	public class Article_Caracteristique_Physico_Chimique
	{
		#region Properties
		public long Identifiant { get; set; }
	    public long? Article { get; set; }
	    public long? Caracteristique_Physico_Chimique { get; set; }
	    public double? Minimum { get; set; }
	    public double? Moyenne { get; set; }
	    public double? Maximum { get; set; }
		#endregion
	}
}
