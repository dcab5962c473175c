/*
 * Adds one packaging-type text column, titled from ResourceKeys.Type_Conditionnement, to a
 * packaging particularity row.
 */
using SelvoFen;
using SelvoFen.Attributes;
using SelvoFen.Helpers;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Particularite_Conditionnement_List : Particularite_Conditionnement
    {
        [Title(ResourceKeys.Type_Conditionnement)]
        public string MappedInformation_Type_Conditionnement { get; set; }

        public Vue_Particularite_Conditionnement_List() { }
    }
}
