/*
 * Binds the container-detail entity and its list view to the base store under "Detail_Conteneurs",
 * keyed by Identifiant, and adds no methods of its own.
 */
namespace SelvoFen.App.DataStores
{
    using SelvoFen.Entities;
    using SelvoFen.Entities_Lists;

public class Detail_ConteneurDataStoreCloud : BaseDataStoreCloud<Detail_Conteneur, Vue_Detail_Conteneur_List>
    {
        public Detail_ConteneurDataStoreCloud() : base("Detail_Conteneurs", x => x.Identifiant)
        { }
   }
}
