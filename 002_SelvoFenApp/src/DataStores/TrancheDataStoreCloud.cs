/*
 * Data store for Tranche records. It adds a list filtered by sales contract and a single nullable
 * price lookup.
 */
using System;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
	public class TrancheDataStoreCloud : BaseDataStoreCloud<Tranche, Vue_Tranche_List>
	{
		public TrancheDataStoreCloud() : base("Tranches", x => x.Identifiant) { }

		/// <summary>
		/// The contrat argument is placed after a Contrat_Vente segment, so it must be a contract
		/// id, not a tranche id.
		/// </summary>
		public async Task<System.Collections.Generic.IEnumerable<Vue_Tranche_List>> GetTranchesWithDetailContratAsync(long contrat)
		{
			return await GetListOnlyIfConnected<Vue_Tranche_List>(ApiItemName + "/Contrat_Vente/" + contrat, this);
		}

		/// <summary>
		/// Example: article 5, client 9, nbut 2 give
		/// ApiItemName/GetLastPriceOfTrancheofDetail_Matching/5/9/2. The result is double?, so the
		/// helper may return null.
		/// </summary>
		public async Task<double?> GetLastPriceOfTrancheofDetail_MatchingAsync(long idarticle, long idclient, int nbut)
		{
			return await GetItemOnlyIfConnected<double?>(ApiItemName + "/GetLastPriceOfTrancheofDetail_Matching/" + idarticle + "/" + idclient + "/" + nbut, this);
		}
	}
}
