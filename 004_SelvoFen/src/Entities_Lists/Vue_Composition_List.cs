/*
 * Empty subclass of Composition that gives its list rows their own type, with no extra members.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Composition_List : Composition
    {
    }
}
