/*
 * Empty subclass of Commission_MOM that gives its list rows their own type, with no extra members.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Commission_MOM_List : Commission_MOM
    {
    }
}
