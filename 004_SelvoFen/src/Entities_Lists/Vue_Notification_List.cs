/*
 * Adds no members; a row holds only what Notification declares.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Notification_List : Notification
    {
    }
}
