/*
 * Adds nothing to Prix_Achat_Article, so rows expose only the base entity's members.
 */
using SelvoFen;
using SelvoFen.Attributes;
using SelvoFen.Helpers;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Prix_Achat_Article_List : Prix_Achat_Article
    {
        public Vue_Prix_Achat_Article_List() { }
    }
}
