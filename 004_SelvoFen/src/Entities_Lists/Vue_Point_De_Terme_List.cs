/*
 * Adds no members; a row holds only what Point_De_Terme declares.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Point_De_Terme_List : Point_De_Terme
    {
    }
}
