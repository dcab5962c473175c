/*
 * Extends the address entity with mapped country, town and full-address strings, and joins town
 * and country for IVue_Adresse_List.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;
using System;
using SelvoFen.Attributes;
namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Adresse_List : Adresse, IVue_Adresse_List
	{
		public string MappedInformation_Pays { get; set; }
		public string MappedInformation_Ville { get; set; }
		public string MappedInformation_Full_Adresse { get; set; }		
        #region requis by IVue_Adresse_List
        public String OneWay_CP_Ville_Pays
        {
            get
            {
                // Reads the mapped town, not a base field; with both null the result is a single
                // space.
                return MappedInformation_Ville + " " + MappedInformation_Pays;
            }
        }
        #endregion
	}
}
