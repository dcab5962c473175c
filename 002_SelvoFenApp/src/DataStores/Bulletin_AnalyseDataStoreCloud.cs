/*
 * Reads single values from the Bulletin_Analyses API: one list row looked up by a detail id, and
 * three boolean warnings keyed by a commande_client or expedition_fournisseur id.
 */
using System.Threading.Tasks;
using Splat;
using System;
using System.Reactive.Linq;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
	public class Bulletin_AnalyseDataStoreCloud : BaseDataStoreCloud<Bulletin_Analyse, Vue_Bulletin_Analyse_List>
	{
		public Bulletin_AnalyseDataStoreCloud() : base("Bulletin_Analyses", (x) => x.Identifiant)
		{
		}

		public async Task<Vue_Bulletin_Analyse_List> GetBulletin_Analyse_WithDetailAsync(long detail)
		{
			// Here the fixed segment comes before the id, so detail 15 requests
			// "{ApiItemName}/Detail_Commande_Client/15".
			return await BaseDataStoreCloud.GetItemOnlyIfConnected<Vue_Bulletin_Analyse_List>($"{ApiItemName}/Detail_Commande_Client/{detail}", this);
		}

		public async Task<bool> WarningCreationAsync(long commande_client)
		{
			// The response is read as a bool; WarningPreparationAsync sends the same kind of
			// commande_client id to a different segment.
			return await BaseDataStoreCloud.GetItemOnlyIfConnected<bool>($"{ApiItemName}/WarningCreation/{commande_client}", this);
		}

		public async Task<bool> WarningExpeditionAsync(long expedition_fournisseur)
		{
			return await BaseDataStoreCloud.GetItemOnlyIfConnected<bool>($"{ApiItemName}/WarningExpedition/{expedition_fournisseur}", this);
		}

		public async Task<bool> WarningPreparationAsync(long commande_client)
		{
			return await BaseDataStoreCloud.GetItemOnlyIfConnected<bool>($"{ApiItemName}/WarningPreparation/{commande_client}", this);
		}

	}
}
