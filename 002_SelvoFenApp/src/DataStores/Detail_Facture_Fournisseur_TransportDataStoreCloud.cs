/*
 * Maps supplier transport invoice lines and their list view onto the base store under
 * "Detail_Facture_Fournisseur_Transports", keyed by Identifiant, with no extra methods.
 */
namespace SelvoFen.App.DataStores
{
    using SelvoFen.Entities;
    using SelvoFen.Entities_Lists;

public class Detail_Facture_Fournisseur_TransportDataStoreCloud : BaseDataStoreCloud<Detail_Facture_Fournisseur_Transport, Vue_Detail_Facture_Fournisseur_Transport_List>
    {
        public Detail_Facture_Fournisseur_TransportDataStoreCloud() : base("Detail_Facture_Fournisseur_Transports", x => x.Identifiant)
        { }
   }
}
