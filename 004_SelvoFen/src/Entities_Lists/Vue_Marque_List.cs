/*
 * Adds nothing to Marque, so each list row has only the base entity's members.
 */
using SelvoFen;
using SelvoFen.Attributes;
using SelvoFen.Helpers;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Marque_List : Marque
    {
        public Vue_Marque_List() { }
    }
}
