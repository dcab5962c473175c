/*
 * Extends the preparation-limit entity with day and client display strings under literal titles,
 * plus a nullable date; none of them is derived in the class.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
	public class Vue_Limite_Preparation_Cadencier_List : Limite_Preparation_Cadencier
	{
		[Title("Jour")]
		public string MappedInformation_Jour { get; set; }
		[Title("Client")]
		public string MappedInformation_Client { get; set; }
		/// <summary>
		/// Date the preparation limit applies to.
		/// </summary>
		public System.DateTime? Date { get; set; }

	}
}
