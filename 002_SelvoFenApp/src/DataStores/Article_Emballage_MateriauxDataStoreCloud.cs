using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;

namespace SelvoFen.App.DataStores
{
    /// <summary>
    /// Cette classe permet de manipuler dans le cloud les données de la table Article_Emballage_Materiaux
    /// </summary> 
    public class Article_Emballage_MateriauxDataStoreCloud : BaseDataStoreCloud<Article_Emballage_Materiaux, Vue_Article_Emballage_Materiaux_List>
    {
        /// <summary>
        /// Constructeur de la classe pour l'accès au datastore cloud
        /// </summary>
        public Article_Emballage_MateriauxDataStoreCloud() : base("Article_Emballage_Materiauxs", x => x.Identifiant)
        {
        }

        /// <summary>
        /// Charge les matériaux d'emballage d'un article
        /// </summary>
        public async Task<IEnumerable<Vue_Article_Emballage_Materiaux_List>> GetItemsOfArticleAsync(long? identifiant)
        {
            // A null identifiant becomes 0 through GetValueOrDefault, so the route ends in
            // "Article/0" instead of throwing.
            return await GetListOnlyIfConnected<Vue_Article_Emballage_Materiaux_List>(ApiItemName + "/Article/" + identifiant.GetValueOrDefault(), this);
        }

        /// <summary>
        /// Charge les articles d'un matériau d'emballage
        /// </summary>
        public async Task<IEnumerable<Vue_Article_Emballage_Materiaux_List>> GetItemsOfEmballage_MateriauxAsync(long? identifiant)
        {
            // As above, a null id is sent as 0, giving "Emballage_Materiaux/0".
            return await GetListOnlyIfConnected<Vue_Article_Emballage_Materiaux_List>(ApiItemName + "/Emballage_Materiaux/" + identifiant.GetValueOrDefault(), this);
        }
    }

}
