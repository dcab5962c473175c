/*
 * Binds Inventaire_Historique_NoMoreExist to the "Inventaire_Historique_NoMoreExists" route and
 * gives BaseDataStoreCloud Identifiant as its key selector, adding nothing else.
 */
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;

namespace SelvoFen.App.DataStores
{
    public class Inventaire_Historique_NoMoreExistDataStoreCloud : BaseDataStoreCloud<Inventaire_Historique_NoMoreExist, Vue_Inventaire_Historique_NoMoreExist_List>
    {
        public Inventaire_Historique_NoMoreExistDataStoreCloud() : base("Inventaire_Historique_NoMoreExists", x => x.Identifiant)
        { }
    }
}
