/*
 * Reads dated contracts, finds the one valid for an article and client pair, and lists the clients
 * and articles attached to a contract.
 */
using Akavache;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{

    //class to read contrat, assure CRUD operation
    public class Contrat_DateDataStoreCloud : BaseDataStoreCloud<Contrat_Date, Vue_Contrat_Date_List>
    {

        #region CreateContrat_Date

        /// <summary>
        /// Resource name Contrat_Dates, key Identifiant.
        /// </summary>
        public Contrat_DateDataStoreCloud() : base("Contrat_Dates", x => x.Identifiant)
        {
        }

        #endregion

        #region GetContrat_DateWithArticleClient

        /// <summary>
        /// Retourne le contrat valide pour un article et  un client
        /// </summary>
        /// <param name="idArticle"></param>
        /// <param name="idClient"></param>
        /// <returns></returns>
        public async Task<Vue_Contrat_Date_List> GetContrat_DateWithArticleClient(long idArticle, long idClient)
        {

            // Both ids go into named path segments: article 5 and client 9 give
            // ApiItemName/GetContrat_DateWithArticleClient/Article/5/Client/9. One view is
            // returned, not a list.
            Task<Vue_Contrat_Date_List> tRes = GetItemOnlyIfConnected<Vue_Contrat_Date_List>($"{ApiItemName}/GetContrat_DateWithArticleClient/Article/{idArticle}/Client/{idClient}", this);

            return await tRes;

        }

        #endregion

        #region GetClientsAsync

        public async Task<IEnumerable<Vue_Client_List>> GetClientsAsync(Contrat_Date item)
        {
            // Clients linked to the contract; a null contract puts 0 in the path and is still
            // handed to the helper.
            Task<IEnumerable<Vue_Client_List>> tRes = GetListOnlyIfConnectedAndItemNotNull<Vue_Client_List>($"{ApiItemName}/{item?.Identifiant??0}/Clients", item, this);
            return await tRes;
        }

        #endregion

        #region GetArticlesAsync

        public async Task<IEnumerable<Vue_Article_List>> GetArticlesAsync(Contrat_Date item)
        {
            // Articles linked to the contract, with the same null handling as the clients lookup.
            Task<IEnumerable<Vue_Article_List>> tRes = GetListOnlyIfConnectedAndItemNotNull<Vue_Article_List>($"{ApiItemName}/{item?.Identifiant??0}/Articles", item, this);
            return await tRes;
        }

        #endregion

    }
}
