/*
 * Adds a packaging-type text property to Conditionnement, titled by the TypeDeConditionnement
 * resource key.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Conditionnement_List : Conditionnement
    {
        [Title(Strings.Enums.ResourceKeys.TypeDeConditionnement)]
        public string MappedInformation_Type_Conditionnement { get; set; }
    }
}
