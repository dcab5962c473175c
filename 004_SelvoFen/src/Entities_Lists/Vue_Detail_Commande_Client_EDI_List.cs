using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Detail_Commande_Client_EDI_List : Detail_Commande_Client_EDI
    {
    }
}
