/*
 * List row for Sous_Conditionnement adding two titled text columns, the parent conditioning and
 * its conditioning type, each titled by a resource key.
 */
using SelvoFen.Entities;
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Sous_Conditionnement_List : Sous_Conditionnement
    {
        [Title(ResourceKeys.sous_conditionnement_conditionnement)]
        public string MappedInformation_Conditionnement { get; set; }
        [Title(ResourceKeys.sous_conditionnement_Type_Conditionnement)]
        public string MappedInformation_Type_Conditionnement { get; set; }

        public Vue_Sous_Conditionnement_List()
        {

        }
    }
}
