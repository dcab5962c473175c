/*
 * Adds no members; a row holds only what ComAchat_Contenu declares.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public class Vue_ComAchat_Contenu_List : ComAchat_Contenu
    {
    }
}
