/*
 * Reuses the supplier shipment departure-pallet content entity unchanged as a row type.
 */
using SelvoFen.Entities;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Palette_Depart_Expedition_Fournisseur_Contenu_List : Palette_Depart_Expedition_Fournisseur_Contenu
    {
    }
}
