/*
 * Reuses the ecopath_request entity unchanged as a list row type.
 */
using SelvoFen.Entities;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_ecopath_request_List : ecopath_request
    {
    }
}
