using SelvoFen.App.Services;
using SelvoFen.Entities;
using Newtonsoft.Json;


namespace SelvoFen.App.DataStores
{
    ///<summary>
    ///DataStore pour les Solde_Palette_Fournisseurs
    ///</summary>
    public class Solde_Palette_FournisseurDataStoreCloud : BaseDataStoreCloudOnlyReadList<Solde_Palette_Fournisseur>
    {
        ///<summary>
        ///Fonction pour le constructeur
        ///</summary>
        public Solde_Palette_FournisseurDataStoreCloud() : 
            base("Solde_Palette_Fournisseurs")
        {
        }
    }
}
