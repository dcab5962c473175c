/*
 * Adds nothing to Incoterm, so each list row exposes only the base entity's members.
 */
using SelvoFen;
using SelvoFen.Attributes;
using SelvoFen.Helpers;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Incoterm_List : Incoterm
    {
        public Vue_Incoterm_List() { }
    }
}
