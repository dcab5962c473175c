/*
 * Extends the article ACV info entity with one settable Libelle string.
 */
using SelvoFen.Entities;
using SelvoFen.Strings.Enums;
using SelvoFen.Attributes;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Article_ACV_Info_List : Article_ACV_Info
    {
        public string Libelle { get; set; }
    }
}
