/*
 * Reuses the subcontracting carrier entity unchanged as a list row type.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
	public class Vue_Transporteur_Sous_Traitance_List : Transporteur_Sous_Traitance
	{ 
	}
}
