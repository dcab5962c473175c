/*
 * Extends Relance with three text columns, each with a literal title: client invoices, the
 * employee who entered the record and the reminder type.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
	public class Vue_Relance_List : Relance
	{
		#region Factures

		[Title("Factures Client")]
		public string MappedInformation_Factures { get; set; }

		#endregion

		#region Salarie_Saisie

		[Title("Saisie par")]
		public string MappedInformation_Salarie_Saisie { get; set; }

		#endregion

		#region Type_Relance

		[Title("Type Relance")]
		public string MappedInformation_Type_Relance { get; set; }

		#endregion

	}
}
