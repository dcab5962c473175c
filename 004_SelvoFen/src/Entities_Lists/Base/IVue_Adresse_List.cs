/*
 * Requires implementers to expose two settable strings: MappedInformation_Full_Adresse and
 * MappedInformation_Pays.
 */
namespace SelvoFen.Entities_Lists.Base
{
    public interface IVue_Adresse_List
    {
        string MappedInformation_Full_Adresse { get; set; }
        string MappedInformation_Pays { get; set; }
    }
}
