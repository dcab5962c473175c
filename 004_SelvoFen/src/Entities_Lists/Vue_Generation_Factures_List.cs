/*
 * Extends the invoice-generation entity with a text form of its step, headed "Etape".
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Generation_Factures_List : Generation_Factures
    {
        [Title("Etape")]
        public string Step_Textuel { get; set; }
    }
}
