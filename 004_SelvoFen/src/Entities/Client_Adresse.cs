using SelvoFen.Interfaces;

namespace SelvoFen.Entities
{
    /// <summary>
    /// A client at one of its company addresses, as the order screen receives it: the client's
    /// code and name, the company address, and the invoice, staff member and delivery address
    /// chosen for it.
    /// </summary>
    public class Client_Adresse : IList_out, ILive
    {
        public long Code_Client { get; set; }
        public long Adresse_Entreprise { get; set; }
        public string Raison_Sociale { get; set; }
        public long Code_Facture { get; set; }
        public long Code_Salarie { get; set; }
        public long? Adresse_Livraison { get; set; }
    }
}
