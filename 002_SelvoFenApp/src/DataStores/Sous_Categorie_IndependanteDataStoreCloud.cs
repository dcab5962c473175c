using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using Newtonsoft.Json;


namespace SelvoFen.App.DataStores
{
    ///<summary>
    ///DataStore pour les Sous_Categorie_Independantes
    ///</summary>
    public class Sous_Categorie_IndependanteDataStoreCloud : BaseDataStoreCloud<Sous_Categorie_Independante, Vue_Sous_Categorie_Independante_List>
    {
        ///<summary>
        ///Fonction pour le constructeur
        ///</summary>
        public Sous_Categorie_IndependanteDataStoreCloud() : 
            base("Sous_Categorie_Independantes", _ => _.Identifiant)
        {
        }
    }
}
