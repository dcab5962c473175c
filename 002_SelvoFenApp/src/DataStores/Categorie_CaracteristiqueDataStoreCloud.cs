/*
 * Binds Categorie_Caracteristique and its list view to the shared cloud base, keyed by
 * Identifiant, with no calls beyond the base ones.
 */
using SelvoFen.Entities;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.App.Services;
using SelvoFen.Strings;

namespace SelvoFen.App.DataStores
{
    public class Categorie_CaracteristiqueDataStoreCloud : BaseDataStoreCloud<SelvoFen.Entities.Categorie_Caracteristique, Entities_Lists.Vue_Categorie_Caracteristique_List>
    {
        public Categorie_CaracteristiqueDataStoreCloud() : base("Categorie_Caracteristiques", x => x.Identifiant) { }
    }
}
