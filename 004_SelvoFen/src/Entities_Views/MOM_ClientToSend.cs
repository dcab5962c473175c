/*
 * Adds no members of its own to Vue_Client_List.
 */
using SelvoFen.Entities_Lists;

namespace SelvoFen.Entities_Views
{
    public class MOM_ClientToSend : Vue_Client_List
    {
    }
}
