/*
 * Reads purchase contracts and walks from one contract to its related records: its details,
 * containers, customer and supplier orders, supplier invoices and sales contract details. Most
 * methods take a Contrat_Achat and build ApiItemName/{id}/{collection}, using 0 when the contract
 * is null. They then pass the item to the base helper for the null and connectivity check. Two
 * calls instead take a raw id and need only a connection: a lookup by detail id and a server-side
 * linking action.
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
    public class Contrat_AchatDataStoreCloud : BaseDataStoreCloud<Contrat_Achat, Vue_Contrat_Achat_List>
    {

        #region CreateContrat_Achat

        /// <summary>
        /// Registers Contrats_Achat as the resource name, with Identifiant as the key.
        /// </summary>
        public Contrat_AchatDataStoreCloud() : base("Contrats_Achat", x => x.Identifiant)
        {
        }

        #endregion

        #region GetDetails_Contrat_AchatAsync

        public async Task<IEnumerable<Vue_Detail_Contrat_Achat_List>> GetDetails_Contrat_AchatAsync(Contrat_Achat item)
        {
            // Contract 12 yields ApiItemName/12/Detail_Contrat_Achat; the list methods below
            // follow the same pattern.
            Task<IEnumerable<Vue_Detail_Contrat_Achat_List>> tRes = GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Contrat_Achat_List>($"{ApiItemName}/{item?.Identifiant??0}/Detail_Contrat_Achat", item, this);
            return await tRes;
        }

        #endregion

        #region GetConteneursAsync

        public async Task<IEnumerable<Vue_Conteneur_List>> GetConteneursAsync(Contrat_Achat item)
        {
            Task<IEnumerable<Vue_Conteneur_List>> tRes = GetListOnlyIfConnectedAndItemNotNull<Vue_Conteneur_List>($"{ApiItemName}/{item?.Identifiant??0}/Conteneurs", item, this);
            return await tRes;
        }

        #endregion

        #region GetCommande_ClientsAsync

        public async Task<IEnumerable<Vue_Commande_Client_List>> GetCommande_ClientsAsync(Contrat_Achat item)
        {
            // Returns customer orders linked to the contract; a null contract still builds a path
            // with 0 and passes null to the helper.
            Task<IEnumerable<Vue_Commande_Client_List>> tRes = GetListOnlyIfConnectedAndItemNotNull<Vue_Commande_Client_List>($"{ApiItemName}/{item?.Identifiant??0}/Commande_Clients", item, this);
            return await tRes;
        }

        #endregion

        #region GetCommande_FournisseursAsync

        public async Task<IEnumerable<Vue_Commande_Fournisseur_List>> GetCommande_FournisseursAsync(Contrat_Achat item)
        {
            Task<IEnumerable<Vue_Commande_Fournisseur_List>> tRes = GetListOnlyIfConnectedAndItemNotNull<Vue_Commande_Fournisseur_List>($"{ApiItemName}/{item?.Identifiant??0}/Commande_Fournisseurs", item, this);
            return await tRes;
        }

        #endregion

        #region GetFacture_FournisseursAsync

        public async Task<IEnumerable<Vue_Facture_Fournisseur_List>> GetFacture_FournisseursAsync(Contrat_Achat item)
        {
            Task<IEnumerable<Vue_Facture_Fournisseur_List>> tRes = GetListOnlyIfConnectedAndItemNotNull<Vue_Facture_Fournisseur_List>($"{ApiItemName}/{item?.Identifiant??0}/Facture_Fournisseurs", item, this);
            return await tRes;
        }

        #endregion

        #region Date

        /// <summary>
        /// Retourne le contrat avec ses détails pour l'id_detail.
        /// </summary>
        /// <param name="id_detail"></param>
        /// <returns></returns>
        public async Task<Vue_Contrat_Achat_List> Get_Contrat_Client_With_DetailAsync(long id_detail)
        {
            // Reverse lookup: it starts from a detail id rather than a contract and returns one
            // contract view, so it uses the single-item helper.
            Task<Vue_Contrat_Achat_List> tRes = GetItemOnlyIfConnected<Vue_Contrat_Achat_List>($"{ApiItemName}/getItemWithDetail_Contrat/{id_detail}", this);
            return await tRes;
        }
        #endregion

        #region GetDetails_Commande_FournisseurAsync

        public async Task<IEnumerable<Vue_Detail_Commande_Fournisseur_List>> GetDetails_Commande_FournisseurAsync(Contrat_Achat item)
        {
            // Supplier order details are read through the contract, under the path segment
            // Details_Commande_Fournisseur.
            Task<IEnumerable<Vue_Detail_Commande_Fournisseur_List>> tRes = GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Commande_Fournisseur_List>($"{ApiItemName}/{item?.Identifiant??0}/Details_Commande_Fournisseur", item, this);
            return await tRes;
        }

        #endregion

        #region GetDetails_Contrat_VenteAsync

        public async Task<IEnumerable<Vue_Detail_Contrat_Vente_List>> GetDetails_Contrat_VenteAsync(Contrat_Achat item)
        {
            // Reads the sales contract details reachable from this purchase contract.
            Task<IEnumerable<Vue_Detail_Contrat_Vente_List>> tRes = GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Contrat_Vente_List>($"{ApiItemName}/{item?.Identifiant??0}/Details_Contrat_Vente", item, this);
            return await tRes;
        }

        #endregion

        #region SetLinkDetail_Contrat_Vente_ArichedAsync

        /// <summary>
        /// Associe les détails contrat_vente au détail contrat_achat
        /// </summary>
        /// <param name="contrat">id contrat_achat</param>
        /// <returns></returns>
        public async Task<string> SetLinkDetail_Contrat_Vente_ArichedAsync(long contrat)
        {
            // Triggers a server-side association through a GET and returns the server's reply as a
            // single string item; the call needs only a connection.
            Task<string> tRes = GetItemOnlyIfConnected<string>($"{ApiItemName}/SetLinkDetail_Contrat_Vente_Ariched/{contrat}", this);

            return await tRes;
        }

        #endregion
    }
}
