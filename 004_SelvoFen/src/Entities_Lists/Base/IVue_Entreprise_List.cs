/*
 * Requires four settable strings, including MappedInformation_Code_Entreprise, plus a non-nullable
 * MappedInformation_A_Surveiller flag and a Background_Color string.
 */
namespace SelvoFen.Entities_Lists.Base
{
    public interface IVue_Entreprise_List
    {
        string MappedInformation_Statut { get; set; }
        string MappedInformation_Etat_Entreprise { get; set; }
        string MappedInformation_Groupes { get; set; }
        string MappedInformation_Code_Entreprise { get; set; }
        bool MappedInformation_A_Surveiller { get; set; }

        string Background_Color { get; set; }
    }
}
