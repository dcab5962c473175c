using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using Newtonsoft.Json;


namespace SelvoFen.App.DataStores
{
    ///<summary>
    ///DataStore pour les Sous_Categorie_Base_Articles
    ///</summary>
    public class Sous_Categorie_Base_ArticleDataStoreCloud : BaseDataStoreCloudNN<Sous_Categorie_Base_Article, Vue_Sous_Categorie_Base_Article_List>
    {
        ///<summary>
        ///Fonction pour le constructeur
        ///</summary>
        public Sous_Categorie_Base_ArticleDataStoreCloud() : 
            base("Sous_Categorie_Base_Articles", _ => _.Sous_Categorie, x => x.Base_Article)
        {
        }
    }
}
