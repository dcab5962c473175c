using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;

namespace SelvoFen.App.DataStores
{
    /// <summary>
    /// Cette classe permet de manipuler dans le cloud les données de la table Promo_Fournisseur_Cascade_Article
    /// </summary> 
    public class Promo_Fournisseur_Cascade_ArticleDataStoreCloud : BaseDataStoreCloudNN<Promo_Fournisseur_Cascade_Article, Vue_Promo_Fournisseur_Cascade_Article_List>
    {
        /// <summary>
        /// Constructeur de la classe pour l'accès au datastore cloud
        /// </summary>
        public Promo_Fournisseur_Cascade_ArticleDataStoreCloud() : base("Promo_Fournisseur_Cascade_Articles", x => x.Promo_Fournisseur_Cascade, y => y.Article)
        {
        }  
    }

}
