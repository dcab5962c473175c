/*
 * List row for Sous_Categorie_Avoir adding MappedInformation_Categorie_Avoir, the category text,
 * titled with the sous_categorie_avoir resource key.
 */
using SelvoFen.Entities;
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Sous_Categorie_Avoir_List : Sous_Categorie_Avoir
    {
        [Title(ResourceKeys.sous_categorie_avoir)]
        public string MappedInformation_Categorie_Avoir { get; set; }

        public Vue_Sous_Categorie_Avoir_List()
        {

        }
    }
}
