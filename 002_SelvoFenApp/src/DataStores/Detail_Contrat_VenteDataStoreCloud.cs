/*
 * Extends the sales-contract line store with child lookups (extra costs, FAFs, tranches, client
 * order lines), a remaining-quantity query, filters by purchase line, client, client group or
 * contract, and a margin figure over a date range. Methods that take an entity or a nullable id
 * put 0 in the path when it is missing and pass the original value to the NotNull helpers. Methods
 * that take a plain long go straight to the connected-only helpers. Two overload pairs exist:
 * GetTranchesAsync and GetDetail_Commande_ClientsAsync, each accepting either an entity or an id.
 */
namespace SelvoFen.App.DataStores
{
    using SelvoFen.Entities;
    using SelvoFen.Entities_Lists;
	using System.Collections.Generic;
	using System.Threading.Tasks;
using System;
	using SelvoFen.Helpers;
	using SelvoFen.Entities_Lists_Light;
	using SelvoFen.Entities_Views;

public partial class Detail_Contrat_VenteDataStoreCloud : BaseDataStoreCloud<Detail_Contrat_Vente, Vue_Detail_Contrat_Vente_List, Vue_Detail_Contrat_Vente_List_Light>
    {
        public Detail_Contrat_VenteDataStoreCloud() : base("Detail_Contrat_Ventes", x => x.Identifiant)
        { }

public async Task<IEnumerable<Vue_Cout_Supplementaire_List>> GetCout_SupplementairesAsync(Detail_Contrat_Vente item)
		{
            // A null item produces "/0/Cout_Supplementaires" and is also forwarded as the item
            // argument.
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Cout_Supplementaire_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/Cout_Supplementaires" , item, this);
		}
public async Task<IEnumerable<Vue_FAF_List>> GetFAFsAsync(Detail_Contrat_Vente item)
		{
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_FAF_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/FAFs" , item, this);
		}
public async Task<IEnumerable<Vue_Tranche_List>> GetTranchesAsync(Detail_Contrat_Vente item)
			{
				// Forwards to the nullable-id overload. A null item becomes a null id, which that
				// overload renders as 0 in the path and also passes to the helper.
				return await GetTranchesAsync(item?.Identifiant);
			}
public async Task<IEnumerable<Vue_Tranche_List>> GetTranchesAsync(long? detailcontratvente)
		{
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Tranche_List>(ApiItemName + "/" + detailcontratvente.GetValueOrDefault().ToString() + "/Tranches", detailcontratvente, this);
		}
public async Task<IEnumerable<Vue_Detail_Commande_Client_List>> GetDetail_Commande_ClientsAsync(Detail_Contrat_Vente item)
		{
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Commande_Client_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/Detail_Commande_Clients" , item, this);
		}
public async Task<IEnumerable<Vue_Detail_Commande_Client_List>> GetDetail_Commande_ClientsAsync(long item)
		{
            // The long is cast to long? so it can go in the item argument. It is never null here,
            // so an id of 0 is sent as "/0/Detail_Commande_Clients".
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Commande_Client_List>(ApiItemName + "/" + (item).ToString() + "/Detail_Commande_Clients" , (long?)item, this);
		}
public async Task<Vue_Qte_Detail_Contrat_Vente> GetReste_A_LivrerAsync(long? identifierDetail)
		{
            // A null id gives "/0/ResteALivrer"; the nullable itself is passed on for the helper's
            // check.
            return await BaseDataStoreCloud.GetItemOnlyIfConnectedAndItemNotNull<Vue_Qte_Detail_Contrat_Vente>(ApiItemName + "/" + identifierDetail.GetValueOrDefault().ToString() + "/ResteALivrer", identifierDetail, this);
		}
public async Task<IEnumerable<Vue_Detail_Contrat_Vente_List>> GetItemsOfDetail_Contrat_AchatAsync(long detail_contrat_achat)
		{
            // Returns the sales lines linked to one purchase-contract line. The
            // DetailsOfContratAchat segment comes before the id.
            return await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Detail_Contrat_Vente_List>(ApiItemName + "/DetailsOfContratAchat/" + detail_contrat_achat.ToString(), this);
		}
public async Task<double?> GetDetail_Contrat_Vente_Groupe_MargeAsync(DateTime date_debut, DateTime date_fin, long idclient, long idarticle)
		{
            // Segments are ordered start date, end date, client id, article id, and both dates go
            // through DateTimeConverter.ConvertForUrlWithoutTime. The result is a nullable double,
            // so callers must handle null.
            return await BaseDataStoreCloud.GetItemOnlyIfConnected<double?>(ApiItemName + "/GetDetail_Contrat_Vente_Groupe_Marge/" + DateTimeConverter.ConvertForUrlWithoutTime(date_debut) + "/" + DateTimeConverter.ConvertForUrlWithoutTime(date_fin) + "/" + idclient.ToString() + "/" + idarticle.ToString(), this);
		}
public async Task<IEnumerable<Vue_Detail_Contrat_Vente_List_Light>> GetItemsOfClientAsync(long idclient)
		{
            // Returns the light view. GetItemsOfClientGroupeAsync differs only in using the
            // ClientGroupe segment instead of Client.
            return await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Detail_Contrat_Vente_List_Light>(ApiItemName + "/Client/" + idclient.ToString(), this);
		}
public async Task<IEnumerable<Vue_Detail_Contrat_Vente_List>> GetItemsOfContratWithQteAsync(long idcontrat)
		{
            // The Contrat_With_Quantite segment takes a contract id and returns the full list view
            // rather than the light one.
            return await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Detail_Contrat_Vente_List>(ApiItemName + "/Contrat_With_Quantite/" + idcontrat.ToString(), this);
		}
public async Task<IEnumerable<Vue_Detail_Contrat_Vente_List_Light>> GetItemsOfClientGroupeAsync(long idclient)
		{
            return await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Detail_Contrat_Vente_List_Light>(ApiItemName + "/ClientGroupe/" + idclient.ToString(), this);
		}

   }
}
