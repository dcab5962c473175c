/*
 * Builds route strings for client order-line records and passes each one, with this store, to the
 * static BaseDataStoreCloud list and item helpers, which return the typed results. Every route
 * here starts with the inherited ApiItemName, then a numeric id, then a fixed action segment.
 */
namespace SelvoFen.App.DataStores
{
    using SelvoFen.Entities;
    using SelvoFen.Entities_Lists;
	using System.Collections.Generic;
	using System.Threading.Tasks;

public partial class Detail_Commande_ClientDataStoreCloud : BaseDataStoreCloud<Detail_Commande_Client, Vue_Detail_Commande_Client_List>
    {
        /// <summary>
        /// The base receives the resource name and x =&gt; x.Identifiant as the key selector for
        /// entities of this type.
        /// </summary>
        public Detail_Commande_ClientDataStoreCloud() : base("Detail_Commande_Clients", x => x.Identifiant)
        { }

public async Task<IEnumerable<Vue_Preparation_Contenu_List>> GetPreparation_ContenusAsync(long identifiant_detail)
		{
            // For example, detail id 42 gives ApiItemName + "/42/Preparation_Contenus".
            return await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Preparation_Contenu_List>(ApiItemName + "/" + identifiant_detail.ToString() + "/Preparation_Contenus", this);
		}
public async Task<Vue_Client_List> GetClientAsync(long identifiant_detail)
		{
            return await BaseDataStoreCloud.GetItemOnlyIfConnected<Vue_Client_List>(ApiItemName + "/" + identifiant_detail.ToString() + "/GetClient", this);
		}
public async Task<IEnumerable<Vue_Detail_Facture_Client_List>> GetDetail_Facture_ClientAsync(long identifiant_detail)
		{
            return await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Detail_Facture_Client_List>(ApiItemName + "/" + identifiant_detail.ToString() + "/GetDetail_Facture_Client", this);
		}
public async Task<IEnumerable<Vue_Detail_Commande_Client_List>> GetDetail_Commande_ClientAFacturerAsync(Client client)
		{
            // client is dereferenced with no null check, so a null client throws
            // NullReferenceException before any route is built; a client with Identifiant 42 gives
            // ApiItemName + "/42/GetDetail_Commande_Client_A_Facturer".
            return await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Detail_Commande_Client_List>(ApiItemName + "/" + client.Identifiant.ToString() + "/GetDetail_Commande_Client_A_Facturer", this);
		}

   }
}
