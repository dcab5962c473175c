/*
 * Binds Caracteristique_Physico_Chimique and its list view to the shared cloud base, with
 * Identifiant as the key selector and no extra calls.
 */
using SelvoFen.Entities;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.App.Services;
using SelvoFen.Strings;

namespace SelvoFen.App.DataStores
{
    public class Caracteristique_Physico_ChimiqueDataStoreCloud : BaseDataStoreCloud<SelvoFen.Entities.Caracteristique_Physico_Chimique, Entities_Lists.Vue_Caracteristique_Physico_Chimique_List>
    {
        public Caracteristique_Physico_ChimiqueDataStoreCloud() : base("Caracteristique_Physico_Chimiques", x => x.Identifiant) { }
    }
}
