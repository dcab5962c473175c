/*
 * Requires implementers to expose four settable strings: Paye_String, two category texts and
 * Background_Color.
 */
namespace SelvoFen.Entities_Lists.Base
{
    public interface IVue_Avoir_List
    {
        string Paye_String { get; set; }
        string MappedInformation_Categorie_Avoir { get; set; }
        string MappedInformation_Sous_Categorie_Avoir { get; set; }
        string Background_Color { get; set; }

    }
}
