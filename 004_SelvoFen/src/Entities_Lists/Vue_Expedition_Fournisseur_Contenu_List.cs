/*
 * Supplier shipment content row that adds the lot and the shipment labels as strings.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Expedition_Fournisseur_Contenu_List : SelvoFen.Entities.Expedition_Fournisseur_Contenu
    {
        public string MappedInformation_Lot
        {
            get;
            set;
        }

        public string MappedInformation_Expedition_Fournisseur
        {
            get;
            set;
        }
    }
}
