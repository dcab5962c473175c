/*
 * Extends the supplier closure entity with a supplier name string under the literal heading
 * "Fournisseur".
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Fournisseur_Fermeture_List : Fournisseur_Fermeture
	{
		[Title("Fournisseur")]
		public string MappedInformation_Fournisseur { get; set; }
	}
}
