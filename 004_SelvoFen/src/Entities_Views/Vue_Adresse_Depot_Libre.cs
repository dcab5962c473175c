/*
 * Extends Adresse_Depot with twelve string properties prefixed MappedInformation_. They hold text
 * for Salle, Rayon, Hauteur, Allee, Depot, Famille, Categorie, Sous_Categorie, Conditionnement,
 * Article, Type_Palette and FullAdresse. They add no logic and carry no attributes.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Views
{
    public partial class Vue_Adresse_Depot_Libre : Adresse_Depot
    {
        public string MappedInformation_Salle { get; set; }
        public string MappedInformation_Rayon { get; set; }
        public string MappedInformation_Hauteur { get; set; }
        public string MappedInformation_Allee { get; set; }
        public string MappedInformation_Depot { get; set; }
        public string MappedInformation_Famille { get; set; }
        public string MappedInformation_Categorie { get; set; }
        public string MappedInformation_Sous_Categorie { get; set; }
        public string MappedInformation_Conditionnement { get; set; }
        public string MappedInformation_Article { get; set; }
        public string MappedInformation_Type_Palette { get; set; }
        public string MappedInformation_FullAdresse { get; set; }
        
    }
}
