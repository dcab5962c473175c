/*
 * Adds nothing to Mode_Reglement, so each list row carries only the base entity's members.
 */
using SelvoFen;
using SelvoFen.Attributes;
using SelvoFen.Helpers;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Mode_Reglement_List : Mode_Reglement
    {
        public Vue_Mode_Reglement_List() { }
    }
}
