/*
 * Extends IVue_Base_Article_List with MappedInformation_Article text and a non-nullable
 * MappedInformation_Article_IsNotMarchandise flag.
 */
namespace SelvoFen.Entities_Lists.Base
{
    public interface IVue_Detail_List : IVue_Base_Article_List
    {
        string MappedInformation_Article { get; set; }
        bool MappedInformation_Article_IsNotMarchandise { get; set; }
    }
}
