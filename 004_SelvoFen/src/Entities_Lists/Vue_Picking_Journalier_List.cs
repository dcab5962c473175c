/*
 * Subclass adding no members; it carries exactly the inherited picking fields.
 */
namespace SelvoFen.Entities_Lists
{
    using SelvoFen.Entities;

    public class Vue_Picking_Journalier_List : Picking_Journalier
    {
        public Vue_Picking_Journalier_List()
        {
        }
    }
}
