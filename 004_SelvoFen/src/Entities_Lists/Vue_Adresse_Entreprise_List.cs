/*
 * Extends the company address entity with display strings and default-use flags for courier,
 * invoice, delivery and OT, and derives two text keys from its fields, the second for
 * IVue_Adresse_List.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;
using System;
using SelvoFen.Attributes;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Adresse_Entreprise_List : Adresse_Entreprise, IVue_Adresse_List
    {
        public string MappedInformation_Pays { get; set; }
		public string MappedInformation_Full_Adresse { get; set; }
		public string MappedInformation_Entreprise { get; set; }
		public string MappedInformation_Type_Adresse { get; set; }
        public bool MappedInformation_Default_For_Courrier { get; set; }
        public bool MappedInformation_Default_For_Facture { get; set; }
        public bool MappedInformation_Default_For_Livraison { get; set; }
        public bool MappedInformation_Default_For_OT { get; set; }
        /// <summary>
        /// Postcode then town, as an address is picked in a list.
        /// </summary>
        [Hide(true)]
        public String Code_Postal_Ville
        {
            get
            {
                // Joins with one space; C# concatenation turns a null part into empty, so postcode
                // 75001 with no town gives "75001 ".
                return Code_Postal + " " + Ville;
            }
        }
        #region requis by IVue_Adresse_List
        public String OneWay_CP_Ville_Pays
        {
            get
            {
                // Holds only town and mapped country, no postcode: Lyon and France give "Lyon
                // France".
                return Ville + " " + MappedInformation_Pays;
            }
        }
        #endregion
    }
}
