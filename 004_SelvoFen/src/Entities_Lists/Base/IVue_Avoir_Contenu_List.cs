/*
 * Requires implementers to expose one settable string, MappedInformation_Unite_Vente.
 */
namespace SelvoFen.Entities_Lists.Base
{
    public interface IVue_Avoir_Contenu_List
    {
        string MappedInformation_Unite_Vente { get; set; }
    }
}
