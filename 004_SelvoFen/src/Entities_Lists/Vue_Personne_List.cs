/*
 * Adds sex, full address, full name and row-colour strings to Personne and exposes the row through
 * IVue_Personne_List. All four are plain settable values without attributes.
 */
using SelvoFen;
using SelvoFen.Attributes;
using SelvoFen.Helpers;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Personne_List : Personne, IVue_Personne_List
    {
        public string MappedInformation_Sex { get; set; }
        public string MappedInformation_Full_Adresse { get; set; }
        public string MappedInformation_Fullname { get; set; }
        public string Background_Color { get; set; }
        public Vue_Personne_List() { }
    }
}
