/*
 * Empty subclass of CPV_Article that gives its list rows their own type, with no extra members.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Strings;

namespace SelvoFen.Entities_Lists
{
    public class Vue_CPV_Article_List : CPV_Article
    {
    }
}
