/*
 * Adds the unit in which a purchase contract line's supplier order is counted.
 */
namespace SelvoFen.Entities_Lists
{
    using SelvoFen.Entities;

    public partial class Vue_Detail_Contrat_Achat_List
    {
        public Types_Quantite_Cde_Fournisseur? MappedInformation_Type_de_quantite_cde_Fournisseur { get; set; }
    }
}
