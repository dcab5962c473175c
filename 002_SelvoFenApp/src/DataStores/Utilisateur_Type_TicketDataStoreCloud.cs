/*
 * Cloud store for the Utilisateur_Type_Ticket link rows, identified by two selectors, Utilisateur
 * and Type_Ticket, rather than one numeric key.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings;
using System.Net.Http;


namespace SelvoFen.App.DataStores
{
	public class Utilisateur_Type_TicketDataStoreCloud : BaseDataStoreCloudNN<Utilisateur_Type_Ticket,Vue_Utilisateur_Type_Ticket_List>
	{
        public Utilisateur_Type_TicketDataStoreCloud() : base("Utilisateur_Type_Tickets", x => x.Utilisateur, x => x.Type_Ticket) { }
    }
}
