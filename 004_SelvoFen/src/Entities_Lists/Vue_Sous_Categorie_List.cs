/*
 * List row for Sous_Categorie adding MappedInformation_Categorie, the category text, titled by the
 * sous_categorie_categorie key.
 */
using SelvoFen.Entities;
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Sous_Categorie_List : Sous_Categorie
    {
        [Title(ResourceKeys.sous_categorie_categorie)]
        public string MappedInformation_Categorie { get; set; }

        public Vue_Sous_Categorie_List()
        {

        }
    }
}
