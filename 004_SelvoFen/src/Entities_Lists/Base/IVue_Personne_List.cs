/*
 * Requires four settable strings: MappedInformation_Sex, MappedInformation_Full_Adresse,
 * MappedInformation_Fullname and Background_Color.
 */
namespace SelvoFen.Entities_Lists.Base
{
    public interface IVue_Personne_List
    {
        string MappedInformation_Sex { get; set; }
        string MappedInformation_Full_Adresse { get; set; }
        string MappedInformation_Fullname { get; set; }

        string Background_Color { get; set; }
    }
}
