/*
 * Maps a Client id and an Article id to the code the client uses for that article, under its own
 * Identifiant.
 */
namespace SelvoFen.Entities
{
	public class Client_Article
	{
		#region Properties
		public long Identifiant { get; set; }
        public long Client { get; set; }
        public long Article { get; set; }
        public string Code_Article_Client { get; set; }
		#endregion
	}
}
