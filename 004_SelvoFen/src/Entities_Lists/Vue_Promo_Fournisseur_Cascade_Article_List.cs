/*
 * Reuses the supplier cascade promotion article entity unchanged as a row type.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
	public class Vue_Promo_Fournisseur_Cascade_Article_List : Promo_Fournisseur_Cascade_Article
	{ 
	}
}
