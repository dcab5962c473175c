/*
 * List row for Sous_Sous_Categorie adding the category and sub-category as text, so both upper
 * levels appear in the row itself.
 */
using SelvoFen.Entities;
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Sous_Sous_Categorie_List : Sous_Sous_Categorie
    {
        [Title(ResourceKeys.sous_sous_categorie_categorie)]
        public string MappedInformation_Categorie { get; set; }
        [Title(ResourceKeys.sous_sous_categorie_sous_categorie)]
        public string MappedInformation_Sous_Categorie { get; set; }

        public Vue_Sous_Sous_Categorie_List()
        {

        }
    }
}
