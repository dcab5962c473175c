using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;

namespace SelvoFen.App.DataStores
{
    /// <summary>
    /// Cette classe permet de manipuler dans le cloud les données de la table Nomenclature_Eco_Emballage
    /// </summary> 
    public partial class Nomenclature_Eco_EmballageDataStoreCloud : BaseDataStoreCloud<Nomenclature_Eco_Emballage, Vue_Nomenclature_Eco_Emballage_List>
    {
        /// <summary>
        /// Constructeur de la classe pour l'accès au datastore cloud
        /// </summary>
        public Nomenclature_Eco_EmballageDataStoreCloud() : base("Nomenclature_Eco_Emballages", x => x.Identifiant)
        {
        }   
    }

}
