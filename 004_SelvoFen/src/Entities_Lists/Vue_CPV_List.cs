/*
 * Extends CPV with four text properties filled in from related records: discount type, clients,
 * articles and article labels. It also adds a Background_Color string. Each of the five carries a
 * Title built from a resource key. Here Background_Color is titled, whereas the leave and contract
 * rows mark it Hide(true).
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public class Vue_CPV_List : CPV
    {
        [Title(Strings.Enums.ResourceKeys.TypeDeRemise)]
        public string MappedInformation_Type_Remise { get; set; }
        [Title(Strings.Enums.ResourceKeys.Clients)]
        public string MappedInformation_Clients { get; set; }
        [Title(Strings.Enums.ResourceKeys.Articles)]
        public string MappedInformation_Articles { get; set; }
        [Title(Strings.Enums.ResourceKeys.ArticlesLibelle)]
        public string MappedInformation_Articles_Libelle { get; set; }
        [Title(Strings.Enums.ResourceKeys.Background_Color)]
        public string Background_Color { get; set; }
    }
}
