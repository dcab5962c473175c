/*
 * Reuses the picking-control entity unchanged as a list row type.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Controle_Picking_List : Controle_Picking
    {
    }
}
