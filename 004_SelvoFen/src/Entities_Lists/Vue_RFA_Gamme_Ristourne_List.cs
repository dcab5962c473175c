/*
 * Adds no members; a row holds only what RFA_Gamme_Ristourne declares.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public class Vue_RFA_Gamme_Ristourne_List : RFA_Gamme_Ristourne
    {
    }
}
