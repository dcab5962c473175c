using SelvoFen;
using SelvoFen.Attributes;
using SelvoFen.Helpers;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    /// <summary>
    /// Inventory row with its state and depot shown as text; both titles come from resource keys.
    /// </summary>
    public class Vue_Inventaire_List : Inventaire
    {
        [Title(ResourceKeys.Etat)]
        public string MappedInformation_Etat { get; set; }

        [Title(ResourceKeys.Depot)]
        public string MappedInformation_Depot { get; set; }

        /// <summary>
        /// First and last day of the inventory period (no order may leave in between).
        /// </summary>
        public System.DateTime? Debut { get; set; }
        public System.DateTime? Fin { get; set; }

        public Vue_Inventaire_List() { }
    }
}
