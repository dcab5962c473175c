/*
 * Requires three settable strings, including MappedInformation_Devise and
 * MappedInformation_Transporteur, and a nullable MappedInformation_Depot_Direct flag.
 */
namespace SelvoFen.Entities_Lists.Base
{
    public interface IVue_Commande_List
    {
        string MappedInformation_Devise { get; set; }
        string MappedInformation_Depot { get; set; }
        bool? MappedInformation_Depot_Direct { get; set; }

        string MappedInformation_Transporteur { get; set; }
    }
}
