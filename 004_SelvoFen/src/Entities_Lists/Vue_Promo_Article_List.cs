/*
 * Adds nothing to Promo_Article, so rows expose only the base entity's members.
 */
using SelvoFen;
using SelvoFen.Attributes;
using SelvoFen.Helpers;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Promo_Article_List : Promo_Article
    {
        public Vue_Promo_Article_List() { }
    }
}
