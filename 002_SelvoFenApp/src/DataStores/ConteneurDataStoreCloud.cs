/*
 * Reads containers and the records tied to them: details, forwarder invoices, and containers
 * grouped by forwarder or by supplier order. Methods taking a Conteneur go through the
 * item-checking helper and fall back to id 0 when it is null. Methods taking a plain long id
 * depend only on connectivity. Each path puts the id first, then the related collection.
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

    //class to read conteneur, assure CRUD operation
    public class ConteneurDataStoreCloud : BaseDataStoreCloud<Conteneur, Vue_Conteneur_List>
    {
        #region CreateConteneur

        /// <summary>
        /// Names the Conteneurs resource and selects Identifiant as the container key.
        /// </summary>
        public ConteneurDataStoreCloud() : base("Conteneurs", x => x.Identifiant)
        {
        }

        #endregion

        #region GetDetail_ConteneursAsync

        public async Task<IEnumerable<Vue_Detail_Conteneur_List>> GetDetail_ConteneursAsync(Conteneur item)
        {
            // A container with Identifiant 7 requests ApiItemName/7/Detail_Conteneur.
            Task<IEnumerable<Vue_Detail_Conteneur_List>> tRes = GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Conteneur_List>($"{ApiItemName}/{item?.Identifiant??0}/Detail_Conteneur", item, this);
            return await tRes;
        }

        #endregion

        #region GetViewItemsOfTransitaireAsync

        public async Task<IEnumerable<Vue_Conteneur_List>> GetViewItemsOfTransitaireAsync(long transitaire)
        {
            // The id comes before the segment: transitaire 3 gives ApiItemName/3/Transitaire. No
            // null fallback is needed because a long always has a value.
            Task<IEnumerable<Vue_Conteneur_List>> tRes = GetListOnlyIfConnected<Vue_Conteneur_List>($"{ApiItemName}/{transitaire}/Transitaire", this);
            return await tRes;
        }

        #endregion

        #region GetViewItemsOfCommande_FournisseurAsync

        public async Task<IEnumerable<Vue_Conteneur_List>> GetViewItemsOfCommande_FournisseurAsync(long cdf)
        {
            // Same shape as the forwarder lookup, keyed by supplier order id.
            Task<IEnumerable<Vue_Conteneur_List>> tRes = GetListOnlyIfConnected<Vue_Conteneur_List>($"{ApiItemName}/{cdf}/Commande_Fournisseur", this);
            return await tRes;
        }

        #endregion

        #region GetFacture_Transitaire_ConteneursAsync

        /// <summary>
        /// Retourne les factures transitaire du conteneur
        /// </summary>
        /// <param name="item">C'est le conteneur</param>
        /// <returns></returns>
        public async Task<IEnumerable<Vue_Facture_Transitaire_Conteneur_List>> GetFacture_Transitaire_ConteneursAsync(Conteneur item)
        {
            // Lists the forwarder invoices attached to the container; a null container maps to id
            // 0 in the path.
            Task<IEnumerable<Vue_Facture_Transitaire_Conteneur_List>> tRes = GetListOnlyIfConnectedAndItemNotNull<Vue_Facture_Transitaire_Conteneur_List>($"{ApiItemName}/{item?.Identifiant??0}/Facture_Transitaire_Conteneurs", item, this);
            return await tRes;
        }

        /// <summary>
        /// Retourn le détail de la facture du conteneur dans l'application client
        /// </summary>
        /// <param name="conteneur"></param>
        /// <returns></returns>
        public async Task<IEnumerable<Vue_Detail_Facture_Fournisseur_Transport_List>> GetDetail_Facture_Transitaire_ConteneursAsync(long conteneur)
        {
            // Takes a raw container id, so only connectivity gates this call; rows come back as
            // Vue_Detail_Facture_Fournisseur_Transport_List.
            Task<IEnumerable<Vue_Detail_Facture_Fournisseur_Transport_List>> tRes = GetListOnlyIfConnected<Vue_Detail_Facture_Fournisseur_Transport_List>($"{ApiItemName}/{conteneur}/Detail_Facture_Transitaire", this);
            return await tRes;
        }

        #endregion

    }
}
