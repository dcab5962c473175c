/*
 * Cloud store for Sous_Sous_Categorie records, keyed by Identifiant. It adds a single query that
 * reads the Article rows attached to one record through a nested API path.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using Newtonsoft.Json;


namespace SelvoFen.App.DataStores
{
    ///<summary>
    ///DataStore pour les Sous_Sous_Categories
    ///</summary>
    public class Sous_Sous_CategorieDataStoreCloud : BaseDataStoreCloud<Sous_Sous_Categorie, Vue_Sous_Sous_Categorie_List>
    {
        ///<summary>
        ///Fonction pour le constructeur
        ///</summary>
        public Sous_Sous_CategorieDataStoreCloud() : 
            base("Sous_Sous_Categories", _ => _.Identifiant)
        {
        }

        public async Task<IEnumerable<Vue_Article_List>> GetArticlesAsync(Sous_Sous_Categorie sous_sous_categorie)
        {
            // The parameter name differs from the sibling stores, but the handling is the same:
            // null gives id 0 in the path and is passed on to the helper.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Article_List>($"{this.ApiItemName}/{sous_sous_categorie?.Identifiant ?? 0}/Articles", sous_sous_categorie, this);
        }
    }
}
