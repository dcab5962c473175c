/*
 * List row for Sous_Categorie_Base_Article adding MappedInformation_Sous_Categorie text with no
 * display attributes.
 */
using SelvoFen.Entities;
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Sous_Categorie_Base_Article_List : Sous_Categorie_Base_Article
    {
        public string MappedInformation_Sous_Categorie { get; set; }

        public Vue_Sous_Categorie_Base_Article_List()
        {

        }
    }
}
