using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;

namespace SelvoFen.App.DataStores
{
    /// <summary>
    /// Cette classe permet de manipuler dans le cloud les données de la table Promo_Fournisseur_Cascade
    /// </summary> 
    public class Promo_Fournisseur_CascadeDataStoreCloud : BaseDataStoreCloud<Promo_Fournisseur_Cascade, Vue_Promo_Fournisseur_Cascade_List>
    {
        /// <summary>
        /// Constructeur de la classe pour l'accès au datastore cloud
        /// </summary>
        public Promo_Fournisseur_CascadeDataStoreCloud() : base("Promo_Fournisseur_Cascades", x => x.Identifiant)
        {
        }

        /// <summary>
        /// Download from template 'LIST' : Vue_Promo_Fournisseur_Cascade_List : Promo_Fournisseur_Cascade_List from articleId, fournisseurId and date
        /// </summary>
        public async Task<IEnumerable<Vue_Promo_Fournisseur_Cascade_List>> GetPromo_Fournisseur_CascadeWithArticleFournisseurDate(long idArticle, long idfournisseur, DateTime date)
        {
            // The route mixes the date with its time part, so two calls on the same day at
            // different hours can hit different server routes. The helper name says it only
            // reaches the server while connected; that is its only source here.
            return await GetListOnlyIfConnected<Vue_Promo_Fournisseur_Cascade_List>(ApiItemName + "/GetPromo_Fournisseur_CascadeWithArticleFournisseurDate/Article/" + idArticle.ToString() + "/Fournisseur/" + idfournisseur.ToString() + "/Date/" + DateTimeConverter.ConvertForUrlWithTime(date), this);
        }

        /// <summary>
        /// Download Child any Vue_Article_List 
        /// </summary>
        public async Task<IEnumerable<Vue_Article_List>> GetArticlesAsync(Promo_Fournisseur_Cascade item)
        {
            // Do not use Refit
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Article_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Articles", item, this);
        }    
    }

}
