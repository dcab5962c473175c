/*
 * Reuses the Devise entity unchanged as a list row type, adding nothing.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities_Lists.Base;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Devise_List : SelvoFen.Entities.Devise
    {
    }
}
