/*
 * Uses the Famille entity unchanged as a list row type.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities_Lists.Base;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Famille_List : SelvoFen.Entities.Famille
    {
    }
}
