/*
 * Holds an optional Montant for one RFA on one Detail_Commande_Client_Valorisation, with two
 * independent flags, RFA_COOP and PolCom.
 */
namespace SelvoFen.Entities
{
	public class Detail_Commande_Client_Valorisation_RFA
	{
		#region Properties
		public long Detail_Commande_Client_Valorisation { get; set; }
        public long RFA { get; set; }
        public double? Montant { get; set; }
        public bool RFA_COOP { get; set; }
        public bool PolCom { get; set; }
		#endregion
	}
}
