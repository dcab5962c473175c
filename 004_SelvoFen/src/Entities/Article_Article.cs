/*
 * Pairs an Article_Marchandise id with an Article_Associe id, with an optional quantity and price.
 * It has no base class, so it declares its own Identifiant.
 */
namespace SelvoFen.Entities
{
	public class Article_Article
	{
		#region Properties
		public long Identifiant { get; set; }
        public long Article_Marchandise { get; set; }
        public long Article_Associe { get; set; }
        public double? Quantite { get; set; }
        public double? Prix { get; set; }
		#endregion
	}
}
