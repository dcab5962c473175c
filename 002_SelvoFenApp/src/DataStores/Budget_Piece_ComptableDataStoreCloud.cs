/*
 * Queries Vue_Budget_Piece_Comptable_List rows through four routes that share one shape,
 * "{ApiItemName}/{idpiece}/suffix". These calls take a raw id rather than an entity, so they use
 * GetListOnlyIfConnected and need no null fallback when building the path.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using Splat;
using System;
using System.Reactive.Linq;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
	public class Budget_Piece_ComptableDataStoreCloud : BaseDataStoreCloud<Budget_Piece_Comptable, Vue_Budget_Piece_Comptable_List>
	{
		public Budget_Piece_ComptableDataStoreCloud() : base("Budget_Piece_Comptables", (x) => x.Identifiant)
		{
		}

		public async Task<IEnumerable<Vue_Budget_Piece_Comptable_List>> GetItemsOfRFAsAsync(long idpiece)
		{
			// idpiece is a non-nullable long, so the path always holds a number; for 7 it reads
			// "{ApiItemName}/7/RFA", and the three methods below differ only in that last segment.
			return await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Budget_Piece_Comptable_List>($"{ApiItemName}/{idpiece}/RFA", this);
		}

		public async Task<IEnumerable<Vue_Budget_Piece_Comptable_List>> GetItemsOfBudgetAsync(long idpiece)
		{
			return await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Budget_Piece_Comptable_List>($"{ApiItemName}/{idpiece}/Budget", this);
		}

		public async Task<IEnumerable<Vue_Budget_Piece_Comptable_List>> GetItemsOfContrat_PrestatairesAsync(long idpiece)
		{
			return await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Budget_Piece_Comptable_List>($"{ApiItemName}/{idpiece}/Contrat_Prestataire", this);
		}

		public async Task<IEnumerable<Vue_Budget_Piece_Comptable_List>> GetItemsOfVisite_PrestatairesAsync(long idpiece)
		{
			return await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Budget_Piece_Comptable_List>($"{ApiItemName}/{idpiece}/Visite_Prestataire", this);
		}
	}
}
