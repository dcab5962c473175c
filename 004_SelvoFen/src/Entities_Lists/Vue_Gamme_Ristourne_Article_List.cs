/*
 * Adds no members; a row holds only what Gamme_Ristourne_Article declares.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Gamme_Ristourne_Article_List : Gamme_Ristourne_Article
    {

    }
}
