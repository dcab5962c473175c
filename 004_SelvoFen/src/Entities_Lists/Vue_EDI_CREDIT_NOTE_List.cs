/*
 * Extends the EDI credit note entity with one settable integer, INCREMENT.
 */
using SelvoFen.Entities;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_EDI_CREDIT_NOTE_List : EDI_CREDIT_NOTE
    {
        public int INCREMENT { get; set; }
    }
}
