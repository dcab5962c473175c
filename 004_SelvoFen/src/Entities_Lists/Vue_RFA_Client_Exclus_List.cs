/*
 * Adds no members; a row holds only what RFA_Client_Exclus declares.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public class Vue_RFA_Client_Exclus_List : RFA_Client_Exclus
    {
    }
}
