/*
 * Binds Suivi_Etiquette to the "Suivi_Etiquettes" route and gives BaseDataStoreCloud Identifiant
 * as its key selector.
 */
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;

namespace SelvoFen.App.DataStores
{
    public class Suivi_EtiquetteDataStoreCloud : BaseDataStoreCloud<Suivi_Etiquette, Vue_Suivi_Etiquette_List>
    {
        public Suivi_EtiquetteDataStoreCloud() : base("Suivi_Etiquettes", x => x.Identifiant)
        { }
    }
}
