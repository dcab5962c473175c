/*
 * Adds nothing to MOM_Numero_Ligne_SSCC, so rows expose only the base entity's members.
 */
using SelvoFen;
using SelvoFen.Attributes;
using SelvoFen.Helpers;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_MOM_Numero_Ligne_SSCC_List : MOM_Numero_Ligne_SSCC
    {
        public Vue_MOM_Numero_Ligne_SSCC_List() { }
    }
}
