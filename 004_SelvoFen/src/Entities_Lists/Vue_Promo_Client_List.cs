/*
 * Adds nothing to Promo_Client, so rows expose only the base entity's members.
 */
using SelvoFen;
using SelvoFen.Attributes;
using SelvoFen.Helpers;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Promo_Client_List : Promo_Client
    {
        public Vue_Promo_Client_List() { }
    }
}
