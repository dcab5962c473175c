/*
 * Binds Inventaire_Historique_NewlyExist to the "Inventaire_Historique_NewlyExists" route and
 * gives BaseDataStoreCloud Identifiant as its key selector, adding nothing else.
 */
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;

namespace SelvoFen.App.DataStores
{
    public class Inventaire_Historique_NewlyExistDataStoreCloud : BaseDataStoreCloud<Inventaire_Historique_NewlyExist, Vue_Inventaire_Historique_NewlyExist_List>
    {
        public Inventaire_Historique_NewlyExistDataStoreCloud() : base("Inventaire_Historique_NewlyExists", x => x.Identifiant)
        { }
    }
}
