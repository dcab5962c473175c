/*
 * List row for Veille_Sanitaire adding family, origin and articles as text; the articles arrive as
 * one string, not a list of keys.
 */
using SelvoFen.Entities;
using SelvoFen.Attributes;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Veille_Sanitaire_List : Veille_Sanitaire
    {
        [Title("Famille")]
        public string MappedInformation_Famille { get; set; }
        [Title("Origine")]
        public string MappedInformation_Origine { get; set; }
        [Title("Articles")]
        public string MappedInformation_Articles { get; set; }
        
        public Vue_Veille_Sanitaire_List()
        {

        }
    }

}
