using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using Newtonsoft.Json;


namespace SelvoFen.App.DataStores
{
    ///<summary>
    ///DataStore pour les Statut_Tickets
    ///</summary>
    public class Statut_TicketDataStoreCloud : BaseDataStoreCloud<Statut_Ticket, Vue_Statut_Ticket_List>
    {
        ///<summary>
        ///Fonction pour le constructeur
        ///</summary>
        public Statut_TicketDataStoreCloud() : 
            base("Statut_Tickets", _ => _.Identifiant)
        {
        }
    }
}
