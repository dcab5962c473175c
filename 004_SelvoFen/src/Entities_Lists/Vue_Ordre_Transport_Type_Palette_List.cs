using SelvoFen;
using SelvoFen.Attributes;
using SelvoFen.Helpers;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Ordre_Transport_Type_Palette_List : Ordre_Transport_Type_Palette
    {
        public Vue_Ordre_Transport_Type_Palette_List() { }
    }
}
