/*
 * Links a Ticket id to a Demandeur id and has no identifier of its own.
 */
namespace SelvoFen.Entities
{
	public class Ticket_Demandeur
	{
		#region Properties
		public long Ticket { get; set; }
		public long Demandeur { get; set; }
		#endregion
	}
}
