/*
 * Adds text to Conge for the employee, the validating employee, the leave type and the validation
 * state, each titled by a resource key. It also adds a Background_Color string marked Hide(true),
 * which the row carries without a title.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Conge_List : Conge
    {
        [Title(Strings.Enums.ResourceKeys.Salarie)]
        public string MappedInformation_Salarie { get; set; }
        [Title(Strings.Enums.ResourceKeys.SalarieValide)]
        public string MappedInformation_Salarie_Valide { get; set; }
        [Hide(true)]
        public string Background_Color { get; set; }
        [Title(Strings.Enums.ResourceKeys.TypeConge)]
        public string MappedInformation_Type_Conge { get; set; }
        [Title(Strings.Enums.ResourceKeys.Valide)]
        public string MappedInformation_Valide { get; set; }
    }
}
