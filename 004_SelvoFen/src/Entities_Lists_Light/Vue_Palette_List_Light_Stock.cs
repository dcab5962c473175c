/*
 * Pallet stock row for a grid whose layout is driven by attributes. Title gives each column
 * heading from a resource key or a literal, and Footer names a Count, Sum, Minimum or Maximum
 * below a column. StringFormat sets the date or money display, and Hide(true) marks properties
 * that have no heading. The pallet number is counted, the quantities and valuation are summed, and
 * the DLUO date gets both a minimum and a maximum.
 */
using System;
using System.Linq;
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists_Light
{
	public class Vue_Palette_List_Light_Stock
	{
		public long Identifiant { get; set; }
		/// <summary>
		/// The trailing comma inside these attribute brackets is legal C# and adds no attribute.
		/// </summary>
		[Title(ResourceKeys.PALETTE_DEPOT_MAPPEDINFORMATION_DEPOT), ]
		public string MappedInformation_Depot { get; set; }
		[Title("Dépôt Réception"), ]
		public string MappedInformation_Depot_Reception { get; set; }
		[Title(ResourceKeys.ADRESSE_DEPOT_SINGULIER), ]
		public string MappedInformation_Adresse_Depot { get; set; }
		[Title(ResourceKeys.PALETTE_NUMERO), Footer(FooterType.Count)]
		public string Numero { get; set; }
		[Title(ResourceKeys.ARTICLE_CODE_NUMERIC), ]
		public long? Code_Article_Numeric { get; set; }

		[Title("Code Temporaire"), ]
		public string Code_Article_Temp { get; set; }

		[Title(ResourceKeys.ARTICLE_LIBELLE_LONG), ]
		public string Libelle_Long { get; set; }
		[Title(ResourceKeys.PALETTE_QUANTITE_RESTANTE), Footer(FooterType.Sum)]
		public double? Quantite_Restante { get; set; }
		[Title(ResourceKeys.PALETTE_QUANTITE_RESTANTE_COLIS), Footer(FooterType.Sum)]
		public double? Quantite_Restante_Colis { get; set; }
		[Title(ResourceKeys.ARTICLE_QUANTITE), Footer(FooterType.Sum)]
		public double? Quantite { get; set; }
		[Title(ResourceKeys.PALETTE_SOLDE), ]
		public bool Solde { get; set; }
		[Title(ResourceKeys.PALETTE_LOT), ]
		public string MappedInformation_Lot { get; set; }
		/// <summary>
		/// Its Minimum and Maximum footers give the earliest and latest DLUO across the rows, and
		/// the date is shown without time.
		/// </summary>
		[Title(ResourceKeys.PALETTE_DLUO), Footer(FooterType.Minimum, FooterType.Maximum), StringFormat(StringFormatStandard.DateSansHeure)]
		public DateTime? MappedInformation_DLUO_Lot { get; set; }
		[Title(ResourceKeys.PALETTE_BLOQUE), ]
		public bool? Bloque { get; set; }
		[Title(ResourceKeys.PALETTE_UTILISATEUR_RECEPTION), ]
		public string MappedInformation_Utilisateur_Reception { get; set; }
		[Title(ResourceKeys.PALETTE_COMMENTAIRE_BLOCAGE), ]
		public string Commentaire_Blocage { get; set; }
		[Title(ResourceKeys.PALETTE_DATE_RECEPTION), StringFormat(StringFormatStandard.DateSansHeure)]
		public DateTime? Date_Reception { get; set; }
		/// <summary>
		/// The properties marked Hide(true) from here down carry keys, a flag and a colour string
		/// rather than titled columns.
		/// </summary>
		[Hide(true)]
		public long? Detail_Commande_Fournisseur { get; set; }
		[Hide(true)]
		public long? Avoir_Contenu_Client { get; set; }
		[Hide(true)]
		public long? Depot { get; set; }
		[Hide(true)]
		public bool MappedInformation_Produit_MOM { get; set; }
		[Hide(true)]
		public string Background_Color { get; set; }

		/// <summary>
		/// A non-nullable quality flag, kept separate from the nullable Bloque above.
		/// </summary>
		[Title("Blocage Qualité")]
		public bool Bloque_Qualite { get; set; }

		[Title("Fournisseur")]
		public string MappedInformation_Fournisseur { get; set; }

		[Title("Commande Fournisseur")]
		public string MappedInformation_Commande_Fournisseur { get; set; }

		[Hide(true)]
		public bool RachatSydebex { get; set; }

		/// <summary>
		/// Summed in the footer and shown in the short monetary format. It is stored as given, not
		/// computed here from quantity and price.
		/// </summary>
		[Title("Valorisation"), Footer(FooterType.Sum), StringFormat(StringFormatStandard.MonetaireShort)]
		public double? Valorisation { get; set; }
		[Title("Marque")]
		public string Marque { get; set; }

	}
}
