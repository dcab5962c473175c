/*
 * Extends the supplier cascade promotion entity with list columns: a supplier name under a literal
 * heading, then articles, long labels and a background colour as single strings headed from
 * resource keys.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Strings.Enums;
using System;

namespace SelvoFen.Entities_Lists
{
	public class Vue_Promo_Fournisseur_Cascade_List : Promo_Fournisseur_Cascade
	{
		[Title("Fournisseur")]
		public string MappedInformation_Fournisseur { get; set; }

		[Title(ResourceKeys.PROMO_FOURNISSEUR_CASCADE_MAPPEDINFORMATION_ARTICLES)]
		public String MappedInformation_Articles { get; set; }

		[Title(ResourceKeys.PROMO_FOURNISSEUR_CASCADE_MAPPEDINFORMATION_ARTICLES_LONG_LIBELLE)]
		public String MappedInformation_Articles_Libelle { get; set; }
		[Title(ResourceKeys.GLOBAL_MAPPEDINFORMATION_BACKGROUND_COLOR)]
		public string Background_Color { get; set; }


	}
}
