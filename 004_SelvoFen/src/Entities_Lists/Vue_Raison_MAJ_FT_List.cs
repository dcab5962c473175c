/*
 * Adds nothing to Raison_MAJ_FT, so rows expose only the base entity's members.
 */
using SelvoFen;
using SelvoFen.Attributes;
using SelvoFen.Helpers;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Raison_MAJ_FT_List : Raison_MAJ_FT
    {
        public Vue_Raison_MAJ_FT_List() { }
    }
}
