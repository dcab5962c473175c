/*
 * Extends the pallet item entity with pallet and lot display strings under literal headings.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
	public class Vue_Palette_Items_List : Palette_Items
	{
		[Title("Palette")]
		public string MappedInformation_Palette { get; set; }
		[Title("Lot")]
		public string MappedInformation_Lot { get; set; }
	}
}
