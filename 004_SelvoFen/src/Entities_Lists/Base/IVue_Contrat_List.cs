/*
 * Requires two settable strings: MappedInformation_Devise and MappedInformation_Statut_Contrat.
 */
namespace SelvoFen.Entities_Lists.Base
{
    public interface IVue_Contrat_List
    {
        string MappedInformation_Devise { get; set; }
        string MappedInformation_Statut_Contrat { get; set; }
    }
}
