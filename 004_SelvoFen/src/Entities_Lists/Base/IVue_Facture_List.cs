/*
 * Requires settable MappedInformation_Devise, MappedInformation_Budget and Background_Color
 * strings.
 */
namespace SelvoFen.Entities_Lists.Base
{
    public interface IVue_Facture_List
    {
        string MappedInformation_Devise { get; set; }
        string MappedInformation_Budget { get; set; }

        string Background_Color { get; set; }

    }
}
