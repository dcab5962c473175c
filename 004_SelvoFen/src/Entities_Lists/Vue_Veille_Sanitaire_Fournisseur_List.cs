/*
 * Adds no members; a row holds only what Veille_Sanitaire_Fournisseur declares.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
	public class Vue_Veille_Sanitaire_Fournisseur_List : Veille_Sanitaire_Fournisseur
	{
	}
}
