using SelvoFen;
using SelvoFen.Attributes;
using SelvoFen.Helpers;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    /// <summary>
    /// Row model for countries; no extra columns.
    /// </summary>
    public class Vue_Pays_List : Pays
    {
        public Vue_Pays_List() { }
    }
}
