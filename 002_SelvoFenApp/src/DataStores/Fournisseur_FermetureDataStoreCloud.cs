using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;

namespace SelvoFen.App.DataStores
{
    /// <summary>
    /// Cette classe permet de manipuler dans le cloud les données de la table Fournisseur_Fermeture
    /// </summary> 
    public class Fournisseur_FermetureDataStoreCloud : BaseDataStoreCloud<Fournisseur_Fermeture, Vue_Fournisseur_Fermeture_List>
    {
        /// <summary>
        /// Constructeur de la classe pour l'accès au datastore cloud
        /// </summary>
        public Fournisseur_FermetureDataStoreCloud() : base("Fournisseur_Fermetures", x => x.Identifiant)
        {
        }   
    }

}
