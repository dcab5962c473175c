/*
 * Extends EDI_INVOIC with one untitled int, INCREMENT, which reads 0 until it is set.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_EDI_INVOIC_List : EDI_INVOIC
    {

        public int INCREMENT { get; set; }

    }
}
