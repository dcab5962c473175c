/*
 * One depot storage address, split into text for depot, room, shelf, height and aisle, plus the
 * full address, a state and two bool flags. Each property has a Title.
 */
using SelvoFen.Attributes;

namespace SelvoFen.Entities_Views
{
    public class Vue_Stock_Adresse_Depot_List
    {
        [Title("Dépôt")]
        public string MappedInformation_Depot { get; set; }
        [Title("Salle")]
        public string MappedInformation_Salle { get; set; }
        [Title("Rayon")]
        public string MappedInformation_Rayon { get; set; }
        [Title("Hauteur")]
        public string MappedInformation_Hauteur { get; set; }
        [Title("Allee")]
        public string MappedInformation_Allee { get; set; }
        /// <summary>
        /// Only FullAdresse and Etat have Order attributes, set to 0 and 1; the other properties
        /// have none.
        /// </summary>
        [Title("Adresse")]
        [Order(0)]
        public string MappedInformation_FullAdresse { get; set; }
        [Title("Etat")]
        [Order(1)]
        public string MappedInformation_Etat { get; set; }
        [Title("Multi-Palette")]
        public bool MultiPalette { get; set; }
        [Title("Picking")]
        public bool Picking { get; set; }
    }
}
