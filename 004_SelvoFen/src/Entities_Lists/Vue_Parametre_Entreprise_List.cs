/*
 * Adds address fields to company settings: three address lines, postcode, town, country id and
 * name, and a full-address text. None is derived from the others here, so the full address must be
 * set on its own.
 */
using SelvoFen;
using SelvoFen.Attributes;
using SelvoFen.Helpers;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Parametre_Entreprise_List : Parametre_Entreprise
    {
        public string Adresse1 { get; set; }
        public string Adresse2 { get; set; }
        public string Adresse3 { get; set; }
        public string Code_Postal { get; set; }
        public string MappedInformation_Pays { get; set; }
        public long? Pays { get; set; }
        public string Ville { get; set; }
        public string MappedInformation_Full_Adresse { get; set; }
        public Vue_Parametre_Entreprise_List() { }
    }
}
