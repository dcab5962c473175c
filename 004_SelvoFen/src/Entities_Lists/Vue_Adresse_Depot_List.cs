/*
 * Extends the depot address entity with text columns for a list view. Each added property carries
 * a Title attribute whose resource key supplies its column heading, and every value is a plain
 * settable string that nothing in the class computes.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
	public class Vue_Adresse_Depot_List : Adresse_Depot
	{
		[Title(ResourceKeys.ADRESSE_DEPOT_MAPPEDINFORMATION_SALLE)]
		public string MappedInformation_Salle { get; set; }
		[Title(ResourceKeys.ADRESSE_DEPOT_RAYON)]
		public string MappedInformation_Rayon { get; set; }
		[Title(ResourceKeys.ADRESSE_DEPOT_HAUTEUR)]
		public string MappedInformation_Hauteur { get; set; }
		[Title(ResourceKeys.ADRESSE_DEPOT_ALLEE)]
		public string MappedInformation_Allee { get; set; }
		[Title(ResourceKeys.ADRESSE_DEPOT_DEPOT)]
		public string MappedInformation_Depot { get; set; }
		[Title(ResourceKeys.ADRESSE_DEPOT_FAMILLE)]
		public string MappedInformation_Famille { get; set; }
		[Title(ResourceKeys.ADRESSE_DEPOT_CATEGORIE)]
		public string MappedInformation_Categorie { get; set; }
		[Title(ResourceKeys.ADRESSE_DEPOT_SOUS_CATEGORIE)]
		public string MappedInformation_Sous_Categorie { get; set; }
		[Title(ResourceKeys.ADRESSE_DEPOT_TYPE_CONDITIONNEMENT)]
		public string MappedInformation_Type_Conditionnement { get; set; }
		[Title(ResourceKeys.ADRESSE_DEPOT_CONDITIONNEMENT)]
		public string MappedInformation_Conditionnement { get; set; }
		[Title(ResourceKeys.ADRESSE_DEPOT_ARTICLE)]
		public string MappedInformation_Article { get; set; }
		[Title(ResourceKeys.ADRESSE_DEPOT_TYPE_PALETTE)]
		public string MappedInformation_Type_Palette { get; set; }
		/// <summary>
		/// Holds the whole address as one string beside the separate parts above; nothing here
		/// assembles it from them, so it keeps whatever value it is given.
		/// </summary>
		[Title(ResourceKeys.ADRESSE_DEPOT_ADRESSE)]
		public string MappedInformation_FullAdresse { get; set; }
	}
}
