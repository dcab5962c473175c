/*
 * Partial subclass of Cout_Supplementaire adding one untitled text property for the extra cost
 * type.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Cout_Supplementaire_List : Cout_Supplementaire
    {
        public string MappedInformation_Type_Cout_Supplementaire { get; set; }
    }
}
