/*
 * Extends Depot_Palette with text for carrier, pallet type, supplier and depot. The first two are
 * titled by resource keys and the last two by literal strings.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Depot_Palette_List : Depot_Palette
    {
        [Title(Strings.Enums.ResourceKeys.Transporteur)]
        public string MappedInformation_Transporteur { get; set; }
        [Title(Strings.Enums.ResourceKeys.TypeDePêlette)]
        public string MappedInformation_Type_Palette { get; set; }
        [Title("Fournisseur")]
        public string MappedInformation_Fournisseur { get; set; }
        [Title("Dépôt")]
        public string MappedInformation_Depot { get; set; }
    }
}
