/*
 * List row for Ville adding the country as untitled MappedInformation_Pays text.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Ville_List : Ville
    {
        public string MappedInformation_Pays { get; set; }

        public Vue_Ville_List()
        {

        }
    }
}
