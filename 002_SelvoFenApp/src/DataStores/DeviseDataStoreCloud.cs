/*
 * Extends the currency store with lookups that list records of other types tied to one currency:
 * transport orders, client and supplier orders, purchase and sales contracts, contracts, and
 * client and supplier invoices. Each lookup builds ApiItemName/{id}/{segment} from the currency's
 * Identifiant, using 0 when the item is null, and passes the item to the NotNull list helper. A
 * separate parameterless call reads one double through the item helper.
 */
namespace SelvoFen.App.DataStores
{
    using SelvoFen.Entities;
    using SelvoFen.Entities_Lists;
	using System.Collections.Generic;
	using System.Threading.Tasks;

public class DeviseDataStoreCloud : BaseDataStoreCloud<Devise, Vue_Devise_List>
    {
        public DeviseDataStoreCloud() : base("Devises", x => x.Identifiant)
        { }

public async Task<IEnumerable<Vue_Ordre_Transport_List>> GetOrdre_TransportsAsync(Devise item)
		{
            // For example, a currency with Identifiant 3 gives "/3/Ordre_Transports". A null
            // currency gives "/0/Ordre_Transports", and the null item is handed on as well.
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Ordre_Transport_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/Ordre_Transports" , item, this);
		}
public async Task<IEnumerable<Vue_Commande_Client_List>> GetCommande_ClientsAsync(Devise item)
		{
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Commande_Client_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/Commande_Clients" , item, this);
		}
public async Task<IEnumerable<Vue_Commande_Fournisseur_List>> GetCommande_FournisseursAsync(Devise item)
		{
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Commande_Fournisseur_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/Commande_Fournisseurs" , item, this);
		}
public async Task<IEnumerable<Vue_Contrat_Achat_List>> GetContrat_AchatsAsync(Devise item)
		{
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Contrat_Achat_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/Contrat_Achats" , item, this);
		}
public async Task<IEnumerable<Vue_Contrat_Vente_List>> GetContrat_VentesAsync(Devise item)
		{
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Contrat_Vente_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/Contrat_Ventes" , item, this);
		}
public async Task<IEnumerable<Vue_Contrat_List>> GetContratsAsync(Devise item)
		{
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Contrat_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/Contrats" , item, this);
		}
public async Task<IEnumerable<Vue_Facture_Fournisseur_List>> GetFacture_FournisseursAsync(Devise item)
		{
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Facture_Fournisseur_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/Facture_Fournisseurs" , item, this);
		}
public async Task<IEnumerable<Vue_Facture_Client_List>> GetFacture_ClientsAsync(Devise item)
		{
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Facture_Client_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/Facture_Clients" , item, this);
		}
public async Task<double> Dollar_Moyen_EnveloppesAsync()
		{
            // Takes no id. The route is just ApiItemName plus "/Dollar_Moyen_Enveloppes", and the
            // result is a non-nullable double.
            return await BaseDataStoreCloud.GetItemOnlyIfConnected<double>(ApiItemName + "/Dollar_Moyen_Enveloppes", this);
		}

   }
}
