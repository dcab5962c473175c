/*
 * Extends EDI_DESADV with one untitled int, INCREMENT, which reads 0 until it is set.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_EDI_DESADV_List : EDI_DESADV
    {

        public int INCREMENT { get; set; }

    }
}
