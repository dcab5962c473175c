using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;

namespace SelvoFen.App.DataStores
{
    /// <summary>
    /// Cette classe permet de manipuler dans le cloud les données de la table Emballage_Materiaux
    /// </summary> 
    public class Emballage_MateriauxDataStoreCloud : BaseDataStoreCloud<Emballage_Materiaux, Vue_Emballage_Materiaux_List>
    {
        /// <summary>
        /// Constructeur de la classe pour l'accès au datastore cloud
        /// </summary>
        public Emballage_MateriauxDataStoreCloud() : base("Emballage_Materiauxs", x => x.Identifiant)
        {
        }   
    }

}
