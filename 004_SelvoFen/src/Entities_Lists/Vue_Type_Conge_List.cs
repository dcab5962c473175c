/*
 * List row for Type_Conge adding MappedInformation_Is_CP_RTT, a text column rather than a bool.
 */
using SelvoFen.Entities;
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Type_Conge_List : Type_Conge
    {
        [Title(ResourceKeys.Is_CP_RTT)]
        public string MappedInformation_Is_CP_RTT { get; set; }

        public Vue_Type_Conge_List()
        {

        }
    }
}
