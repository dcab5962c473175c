/*
 * Reuses the social barometer entity unchanged as a list row type.
 */
using SelvoFen.Entities;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Barometre_Social_List : Barometre_Social
    {
    }
}
