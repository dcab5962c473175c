/*
 * Data store for Ticket records. It adds a warning call that returns a bool and a list of the
 * tickets that have a given Statut_Ticket.
 */
using System;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
	public class TicketDataStoreCloud : BaseDataStoreCloud<Ticket, Vue_Ticket_List>
	{
		public TicketDataStoreCloud() : base("Tickets", x => x.Identifiant) { }

		/// <summary>
		/// bool values are written with their default string form. For example, ticketid 12,
		/// aquirepondre "x" and the defaults give ApiItemName/Warning/12/x/False/False.
		/// </summary>
		public async Task<bool> WarningTicketAsync(long ticketid, string aquirepondre, bool creation = false, bool ajoutcommentaire = false)
		{
			return await GetItemOnlyIfConnected<bool>(ApiItemName + "/Warning/" + ticketid + "/" + aquirepondre + "/" + creation + "/" + ajoutcommentaire, this);
		}

		/// <summary>
		/// The id here is the status's, not a ticket's. A null status gives
		/// ApiItemName/0/OfStatut_Ticket.
		/// </summary>
		public async Task<System.Collections.Generic.IEnumerable<Vue_Ticket_List>> GetItemsOfStatut_Ticket(Statut_Ticket item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_Ticket_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/OfStatut_Ticket", item, this);
		}
	}
}
