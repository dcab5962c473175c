/*
 * Store for Reclamation records under "Reclamations", with three kinds of queries. The first kind
 * returns child lists of one reclamation: its contents and its Avoir and Facture records on the
 * client and Fournisseur sides. These splice in the Identifiant read through
 * EntityWithoutCreationInformations and also pass the item to the helper. The second kind returns
 * indicator lists for a date; all of them format the date with
 * DateTimeConverter.ConvertForUrlWithoutTime and differ only in the action segment. The third kind
 * looks records up by a Fournisseur id, by order detail ids or by a transport order.
 */
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using SelvoFen.Helpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class ReclamationDataStoreCloud : BaseDataStoreCloud<Reclamation, Vue_Reclamation_List>
    {
        public ReclamationDataStoreCloud()
            : base("Reclamations", (x) => x.Identifiant)
        {
        }


        /// <summary>
        /// For Identifiant 21 the path is ApiItemName + "/21/Reclamation_Contenu". The segment is
        /// singular, as it is in the Avoir and Facture queries below.
        /// </summary>
        public async Task<IEnumerable<Vue_Reclamation_Contenu_List>> GetReclamation_ContenuAsync(Reclamation item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Reclamation_Contenu_List>(ApiItemName + "/" + (item as EntityWithoutCreationInformations)?.Identifiant + "/Reclamation_Contenu", item);
        }


        /// <summary>
        /// bool.ToString() gives "True" or "False", so all = true requests ApiItemName +
        /// "/GetReclamationsArchivees/True".
        /// </summary>
        public async Task<IEnumerable<Vue_Reclamation_List>> GetReclamationsArchiveesAsync(bool all)
        {
            return await GetListOnlyIfConnected<Vue_Reclamation_List>(ApiItemName + "/GetReclamationsArchivees/" + all.ToString());
        }


        /// <summary>
        /// Each indicator query below has this shape: the date goes through
        /// ConvertForUrlWithoutTime and follows an action segment, here /ForADV_RHDIndicator/.
        /// </summary>
        public async Task<IEnumerable<Vue_Reclamation_List>> GetReclamationsForADV_RHDIndicatorAsync(DateTime date)
        {
            return await GetListOnlyIfConnected<Vue_Reclamation_List>(ApiItemName + "/ForADV_RHDIndicator/" + DateTimeConverter.ConvertForUrlWithoutTime(date));
        }


        public async Task<IEnumerable<Vue_Reclamation_List>> GetReclamationsForADV_RHD_InterneIndicatorAsync(DateTime date)
        {
            return await GetListOnlyIfConnected<Vue_Reclamation_List>(ApiItemName + "/ForADV_RHD_InterneIndicator/" + DateTimeConverter.ConvertForUrlWithoutTime(date));
        }


        public async Task<IEnumerable<Vue_Reclamation_List>> GetReclamationsForADV_INDUSIndicatorAsync(DateTime date)
        {
            return await GetListOnlyIfConnected<Vue_Reclamation_List>(ApiItemName + "/ForADV_INDUSIndicator/" + DateTimeConverter.ConvertForUrlWithoutTime(date));
        }


        public async Task<IEnumerable<Vue_Reclamation_List>> GetReclamationsForADV_INDUS_InterneIndicatorAsync(DateTime date)
        {
            return await GetListOnlyIfConnected<Vue_Reclamation_List>(ApiItemName + "/ForADV_INDUS_InterneIndicator/" + DateTimeConverter.ConvertForUrlWithoutTime(date));
        }


        /// <summary>
        /// The path has the same shape as the other indicators, but the helper is asked for
        /// Vue_Indicateur_Preparateur_Details_List entries rather than reclamations.
        /// </summary>
        public async Task<IEnumerable<Vue_Indicateur_Preparateur_Details_List>> GetReclamationsForEntrepotIndicatorAsync(DateTime date)
        {
            return await GetListOnlyIfConnected<Vue_Indicateur_Preparateur_Details_List>(ApiItemName + "/ForEntrepotIndicator/" + DateTimeConverter.ConvertForUrlWithoutTime(date));
        }


        public async Task<IEnumerable<Vue_Reclamation_List>> GetReclamationsForTransportIndicatorAsync(DateTime date)
        {
            return await GetListOnlyIfConnected<Vue_Reclamation_List>(ApiItemName + "/ForTransportIndicator/" + DateTimeConverter.ConvertForUrlWithoutTime(date));
        }


        public async Task<IEnumerable<Vue_Reclamation_List>> GetReclamationsForFournisseurIndicatorAsync(DateTime date)
        {
            return await GetListOnlyIfConnected<Vue_Reclamation_List>(ApiItemName + "/ForFournisseurIndicator/" + DateTimeConverter.ConvertForUrlWithoutTime(date));
        }


        /// <summary>
        /// The path segment is plural, ForCorpsEtrangersIndicator, while the method name is
        /// singular.
        /// </summary>
        public async Task<IEnumerable<Vue_Reclamation_List>> GetReclamationsForCorpsEtrangerIndicatorAsync(DateTime date)
        {
            return await GetListOnlyIfConnected<Vue_Reclamation_List>(ApiItemName + "/ForCorpsEtrangersIndicator/" + DateTimeConverter.ConvertForUrlWithoutTime(date));
        }


        /// <summary>
        /// The Avoir and Facture queries share the child-list pattern. With Identifiant 21, this
        /// one requests ApiItemName + "/21/Avoir_Client".
        /// </summary>
        public async Task<IEnumerable<Vue_Avoir_Client_List>> GetAvoir_ClientAsync(Reclamation item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Avoir_Client_List>(ApiItemName + "/" + (item as EntityWithoutCreationInformations)?.Identifiant + "/Avoir_Client", item);
        }


        public async Task<IEnumerable<Vue_Avoir_Fournisseur_List>> GetAvoir_FournisseurAsync(Reclamation item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Avoir_Fournisseur_List>(ApiItemName + "/" + (item as EntityWithoutCreationInformations)?.Identifiant + "/Avoir_Fournisseur", item);
        }


        public async Task<IEnumerable<Vue_Facture_Client_List>> GetFacture_ClientAsync(Reclamation item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Facture_Client_List>(ApiItemName + "/" + (item as EntityWithoutCreationInformations)?.Identifiant + "/Facture_Client", item);
        }


        public async Task<IEnumerable<Vue_Facture_Fournisseur_List>> GetFacture_FournisseurAsync(Reclamation item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Facture_Fournisseur_List>(ApiItemName + "/" + (item as EntityWithoutCreationInformations)?.Identifiant + "/Facture_Fournisseur", item);
        }

        /// <summary>
        /// Here the Fournisseur id comes before the action segment. A fournisseur of 9 gives
        /// ApiItemName + "/9/GetCountItems_of_FournisseurN_1", and the result is read as a single
        /// int.
        /// </summary>
        public async Task<int> GetCountItems_of_FournisseurN_1Async(long fournisseur)
        {
            return await GetItemOnlyIfConnected<int>(ApiItemName+"/"+fournisseur+"/GetCountItems_of_FournisseurN_1");
        }

        /// <summary>
        /// Uses the same path order as the count query, but the result is fetched as a list of
        /// plain strings.
        /// </summary>
        public async Task<IEnumerable<string>> GetCausesReclamations_of_FournisseurN_1Async(long fournisseur)
        {
            return await GetListOnlyIfConnected<string>(ApiItemName + "/" + fournisseur + "/GetCausesReclamations_of_FournisseurN_1");
        }


        /// <summary>
        /// GetValueOrDefault turns a missing id into 0, so both segments are always present. For
        /// example, (null, 42) gives ApiItemName + "/GetReclamationsPossibles/0/42".
        /// </summary>
        public async Task<IEnumerable<Vue_Reclamation_List>> GetReclamationsPossiblesAsync(long? detail_commande_client, long? detail_commande_fournisseur)
        {
            return await GetListOnlyIfConnected<Vue_Reclamation_List>(ApiItemName+"/GetReclamationsPossibles/"+detail_commande_client.GetValueOrDefault()+"/"+ detail_commande_fournisseur.GetValueOrDefault());
        }

        /// <summary>
        /// There is no default here. A null ordre_Transport concatenates as an empty string,
        /// leaving the path ending in /GetItemsOfOT/, while a value of 15 gives /GetItemsOfOT/15.
        /// </summary>
        public async Task<IEnumerable<Vue_Reclamation_List>> GetItemsOfOTAsync(long? ordre_Transport)
        {
            return await GetListOnlyIfConnected<Vue_Reclamation_List>(ApiItemName + "/GetItemsOfOT/"+ ordre_Transport);
        }

    }
}
