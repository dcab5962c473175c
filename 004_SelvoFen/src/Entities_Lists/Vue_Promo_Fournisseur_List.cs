/*
 * Adds nothing to Promo_Fournisseur, so rows expose only the base entity's members.
 */
using SelvoFen;
using SelvoFen.Attributes;
using SelvoFen.Helpers;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Promo_Fournisseur_List : Promo_Fournisseur
    {
        public Vue_Promo_Fournisseur_List() { }
    }
}
