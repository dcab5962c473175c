/*
 * Maps client invoice lines and their list view onto the base store under
 * "Detail_Facture_Clients", keyed by Identifiant, with no extra queries.
 */
namespace SelvoFen.App.DataStores
{
    using SelvoFen.Entities;
    using SelvoFen.Entities_Lists;

public class Detail_Facture_ClientDataStoreCloud : BaseDataStoreCloud<Detail_Facture_Client, Vue_Detail_Facture_Client_List>
    {
        public Detail_Facture_ClientDataStoreCloud() : base("Detail_Facture_Clients", x => x.Identifiant)
        { }
   }
}
