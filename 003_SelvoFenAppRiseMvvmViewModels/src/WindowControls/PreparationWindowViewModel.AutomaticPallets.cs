/*
 * Builds, for one article, the pallets at the selected depot that an order preparation may use
 * automatically, based on the client's date contract and pallet reservations. Both methods derive
 * the same optional limit date, load pallets with or without it, and keep those at the selected
 * depot. The first pairs every pallet with a blocked flag, while the second drops reserved pallets
 * that fail a reservation test. Both read Commande_Client and ShellViewModel.Current.SelectedDepot
 * as they are at call time.
 */
using SelvoFen.App.Services;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Entities_Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
	public partial class PreparationWindowViewModel : ObservableWindowViewModel
	{
		/// <summary>
		/// Returns each pallet with its own Bloque value, or true when none of its reservations is
		/// free, for the order's client or for the client's group.
		/// </summary>
		private async Task<List<Tuple<Vue_Palette_List_Light, bool>>> doModifBackOfficeGetAutomaticTaUtiliserByArticle(long id_Article)
		{
			Vue_Contrat_Date_List article = await DataAccessService.Current.Contrat_DateDataStore.GetContrat_DateWithArticleClient(id_Article, this.Commande_Client?.Client ?? 0);
			List<Vue_Palette_List_Light> palettes_back_office = new List<Vue_Palette_List_Light>();
			List<Tuple<Vue_Palette_List_Light, bool>> list_ = new List<Tuple<Vue_Palette_List_Light, bool>>();
			// The limit stays null without a contract, order or delivery date; otherwise it is the
			// delivery date plus the contract's Valeur in days, so Valeur 30 gives 30 days after
			// delivery.
			DateTime? date_Limite = null;
			if (article != null)
			{
				Vue_Commande_Client_List commande_Client = Commande_Client;
				if (commande_Client == null)
				{
					date_Limite = null;
				}
				else
				{
					DateTime? date_Livraison = commande_Client.Date_Livraison;
					date_Limite = date_Livraison?.AddDays(article.Valeur);
				}
			}
			if (date_Limite.HasValue)
			{
				// With a limit, only pallets returned for that minimum date are loaded; without
				// one, all pallets for preparation of the article are loaded.
				List<Vue_Palette_List_Light> palettes_article = (await DataAccessService.Current.PaletteDataStore.GetPalettesForPreparationAndDLUOMiniAsync(id_Article, date_Limite.Value))?.ToList();
				// With no depot selected the comparison uses 0, and a null store result becomes an
				// empty list.
				palettes_back_office = palettes_article?.Where((Vue_Palette_List_Light x) => x.Depot == (ShellViewModel.Current.SelectedDepot?.Identifiant ?? 0)).ToList() ?? new List<Vue_Palette_List_Light>();
			}
			else
			{
				List<Vue_Palette_List_Light> palettes_article = (await DataAccessService.Current.PaletteDataStore.GetPalettesForPreparationAsync(id_Article))?.ToList();
				palettes_back_office = palettes_article?.Where((Vue_Palette_List_Light x) => x.Depot == (ShellViewModel.Current.SelectedDepot?.Identifiant ?? 0)).ToList() ?? new List<Vue_Palette_List_Light>();
			}
			// The Where is deferred, so each later Any enumerates the loaded reservations again.
			IEnumerable<Vue_Palette_Reservation_List_By_Palette> reservations_ = (await DataAccessService.Current.Palette_ReservationDataStore.GetVue_Palette_Reservation_List_By_PaletteAsync()).Where((Vue_Palette_Reservation_List_By_Palette x) => x.Article == id_Article);
			foreach (Vue_Palette_List_Light item in palettes_back_office)
			{
				IEnumerable<Vue_Palette_Reservation_List_By_Palette> reservations_palette = reservations_.Where((Vue_Palette_Reservation_List_By_Palette y) => y.Palette == item.Identifiant);
				if (!reservations_palette.Any())
				{
					list_.Add(new Tuple<Vue_Palette_List_Light, bool>(item, item.Bloque ?? false));
					continue;
				}
				// A reservation with Client 0 or for the order's own client leaves only the
				// pallet's Bloque flag.
				if (reservations_palette.Any((Vue_Palette_Reservation_List_By_Palette x) => x.Client == 0 || x.Client == Commande_Client?.Client))
				{
					list_.Add(new Tuple<Vue_Palette_List_Light, bool>(item, item.Bloque ?? false));
					continue;
				}
				// This lookup repeats for each pallet reaching here, using client 0 and the
				// current time when there is no order.
				Vue_Groupe_List gI = await DataAccessService.Current.GroupeDataStore.GetGroupeOfEntreprise(Commande_Client?.Client ?? 0, Commande_Client?.Date_Livraison ?? DateTime.Now);
				if (reservations_palette.Any((Vue_Palette_Reservation_List_By_Palette x) => gI != null && x.Client == gI.Client && x.Groupe == gI.Identifiant))
				{
					list_.Add(new Tuple<Vue_Palette_List_Light, bool>(item, item.Bloque ?? false));
				}
				else
				{
					// No reservation is free or matches the client or group, so the pallet is
					// reported as blocked.
					list_.Add(new Tuple<Vue_Palette_List_Light, bool>(item, true));
				}
			}
			return list_;
		}

		/// <summary>
		/// Returns the depot's pallets for the article, minus those removed by the reservation test
		/// below.
		/// </summary>
		private async Task<List<Vue_Palette_List_Light>> doGetAutomaticTaUtiliserByArticle(long id_Article)
		{
			Vue_Contrat_Date_List article = await DataAccessService.Current.Contrat_DateDataStore.GetContrat_DateWithArticleClient(id_Article, this.Commande_Client?.Client ?? 0);
			List<Vue_Palette_List_Light> palettes_back_office = new List<Vue_Palette_List_Light>();
			DateTime? date_Limite = null;
			if (article != null)
			{
				Vue_Commande_Client_List commande_Client = Commande_Client;
				if (commande_Client == null)
				{
					date_Limite = null;
				}
				else
				{
					DateTime? date_Livraison = commande_Client.Date_Livraison;
					date_Limite = date_Livraison?.AddDays(article.Valeur);
				}
			}
			if (date_Limite.HasValue)
			{
				List<Vue_Palette_List_Light> palettes_article = (await DataAccessService.Current.PaletteDataStore.GetPalettesForPreparationAndDLUOMiniAsync(id_Article, date_Limite.Value))?.ToList();
				// The depot comparison keeps the nullable Identifiant, so with no depot selected
				// pallets are matched against null.
				palettes_back_office = palettes_article?.Where((Vue_Palette_List_Light x) => x.Depot == ShellViewModel.Current.SelectedDepot?.Identifiant).ToList();
			}
			else
			{
				List<Vue_Palette_List_Light> palettes_article = (await DataAccessService.Current.PaletteDataStore.GetPalettesForPreparationAsync(id_Article))?.ToList();
				palettes_back_office = palettes_article?.Where((Vue_Palette_List_Light x) => x.Depot == ShellViewModel.Current.SelectedDepot?.Identifiant).ToList() ?? new List<Vue_Palette_List_Light>();
			}
			IEnumerable<Vue_Palette_Reservation_List_By_Palette> reservations_ = (await DataAccessService.Current.Palette_ReservationDataStore.GetVue_Palette_Reservation_List_By_PaletteAsync()).Where((Vue_Palette_Reservation_List_By_Palette x) => x.Article == id_Article);
			List<Vue_Palette_List_Light> newList = new List<Vue_Palette_List_Light>();
			foreach (Vue_Palette_List_Light item in palettes_back_office)
			{
				// Unreserved pallets are kept, since only entries in newList are removed at the
				// end.
				if (!reservations_.Any((Vue_Palette_Reservation_List_By_Palette y) => y.Palette == item.Identifiant))
				{
					continue;
				}
				Vue_Groupe_List gI = await DataAccessService.Current.GroupeDataStore.GetGroupeOfEntreprise(Commande_Client?.Client, Commande_Client?.Date_Livraison ?? DateTime.Now);
				// Both tests scan every reservation of the article, not only this pallet's: it is
				// removed when some reservation is free or for another client and none matches the
				// client's group.
				if (reservations_.Any((Vue_Palette_Reservation_List_By_Palette x) => x.Client == 0 || x.Client != Commande_Client?.Client) && !reservations_.Any((Vue_Palette_Reservation_List_By_Palette x) => gI != null && x.Client == gI.Client && x.Groupe == gI.Identifiant))
				{
					newList.Add(item);
				}
			}
			// Except also drops duplicate pallets, since it yields distinct elements.
			return palettes_back_office.Except(newList).ToList();
		}
	}
}
