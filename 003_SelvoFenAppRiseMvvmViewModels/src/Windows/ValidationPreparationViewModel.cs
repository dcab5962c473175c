/*
 * A dialog view model where the user enters, for each pallet kind, the pallets left on the floor
 * ("Sol") and the total pallets for one client order, then validates them. Validation_Preparation
 * checks the required counts and reloads the order from the server. It writes the per-kind counts
 * and sums, and decides whether the pallet types on the order lines still match the entered
 * totals. It then saves the order, records an automatic chat entry, sets OkClick and calls
 * ResendOT. ResendOT recalculates the linked transport order and reprints or resends it to the
 * carrier, and to the forwarder when there is one. ClosingRequest is then raised and the
 * floor-pallet warning is triggered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Telerik.Windows.Data;
using SelvoFen.App.DataStores;
using SelvoFen.App.Extensions;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities.Constants;
using SelvoFen.Entities_Lists;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Button;
using System.Windows.Media.TextFormatting;
using System.Management;
using ReactiveUI.Fody.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
	/// <summary>
	/// The [Reactive] attribute from ReactiveUI.Fody makes each property raise change notifications
	/// for the bound view. ResendOT reads Commande.Identifiant without a null check, so Commande is
	/// expected to be set before a save succeeds.
	/// </summary>
	public class ValidationPreparationViewModel : ObservableViewModel, IDisposable
	{

		/// <summary>
		/// Only Identifiant is used from this row: it reloads the stored order, finds its transport
		/// order and tags the chat entry.
		/// </summary>
		[Reactive]
		public Vue_Commande_Client_List Commande { get; set; }
		/// <summary>
		/// Checked only for presence and sign; the stored preparation count comes from the floor
		/// fields.
		/// </summary>
		[Reactive]
		public int? Nombre_Palette { get; set; }
		/// <summary>
		/// Floor counts per pallet kind; only the Logipal, Europe and Perdue ones must be entered
		/// and be zero or more.
		/// </summary>
		[Reactive]
		public int? Logipal_Sol { get; set; }
		[Reactive]
		public int? Europe_Sol { get; set; }
		[Reactive]
		public int? Perdue_Sol { get; set; }
		[Reactive]
		public int? Perdue_Sol_80_120 { get; set; }
		[Reactive]
		public int? Pallecon_Sol { get; set; }

		/// <summary>
		/// Totals per pallet kind; Logipal, Europe and Perdue are required, while an empty 80x120
		/// or Pallecon total is stored as its floor count.
		/// </summary>
		[Reactive]
		public int? Logipal_Total { get; set; }
		[Reactive]
		public int? Europe_Total { get; set; }
		[Reactive]
		public int? Perdue_Total { get; set; }
		[Reactive]
		public int? Perdue_Total_80_120 { get; set; }
		[Reactive]
		public int? Pallecon_Total { get; set; }

		/// <summary>
		/// Set to true only after the order has been saved, before the transport order is resent.
		/// </summary>
		[Reactive]
		public bool OkClick { get; set; }

		/// <summary>
		/// Adds nothing to the base disposal.
		/// </summary>
		public override void Dispose()
		{
			base.Dispose();
		}

		/// <summary>
		/// The checks run in a fixed order and stop at the first failing field with a message, so
		/// nothing is read or saved until every required count is present and not negative.
		/// </summary>
		public async Task Validation_Preparation()
		{
			if (Nombre_Palette == null)
			{
				MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Vous devez saisir un nombre de palettes au sol", true);
				return;
			}
			// Zero passes; only negative values are rejected.
			if (Nombre_Palette < 0)
			{
				MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Le nombre de palettes au sol doit être renseigné (supérieur à 0)", true);
				return;
			}
			if (Europe_Sol == null)
			{
				MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Vous devez saisir un nombre de palettes europe au sol", true);
				return;
			}
			if (Europe_Sol < 0)
			{
				MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Le nombre de palettes europe au sol doit être renseigné (supérieur ou égal à 0)", true);
				return;
			}
			if (Logipal_Sol == null)
			{
				MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Vous devez saisir un nombre de palettes logipal au sol", true);
				return;
			}
			if (Logipal_Sol < 0)
			{
				MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Le nombre de palettes logipal au sol doit être renseigné (supérieur ou égal à 0)", true);
				return;
			}
			if (Perdue_Sol == null)
			{
				MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Vous devez saisir un nombre de palettes perdue au sol", true);
				return;
			}
			if (Perdue_Sol < 0)
			{
				MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Le nombre de palettes perdue au sol doit être renseigné (supérieur ou égal à 0)", true);
				return;
			}
			if (Europe_Total == null)
			{
				MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Vous devez saisir un nombre de palettes europe total", true);
				return;
			}
			if (Europe_Total < 0)
			{
				MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Le nombre de palettes europe total doit être renseigné (supérieur ou égal à 0)", true);
				return;
			}
			if (Logipal_Total == null)
			{
				MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Vous devez saisir un nombre de palettes logipal total", true);
				return;
			}
			if (Logipal_Total < 0)
			{
				MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Le nombre de palettes logipal total doit être renseigné (supérieur ou égal à 0)", true);
				return;
			}
			if (Perdue_Total == null)
			{
				MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Vous devez saisir un nombre de palettes perdue total", true);
				return;
			}
			if (Perdue_Total < 0)
			{
				MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Le nombre de palettes perdue total doit être renseigné (supérieur ou égal à 0)", true);
				return;
			}


			// Reloads the order from the data store, so the update starts from the server's
			// current record; a null Commande looks up identifier 0.
			var cmdeToUpdate = await SelvoFen.App.Services.DataAccessService.Current.Commande_ClientDataStore.GetViewItemAsync(Commande?.Identifiant ?? 0);
			if (cmdeToUpdate == null)
			{
				FlyoutService.Current.ShowFlyout("Erreur", "Impossible de récupérer la commande sur le serveur");
				return;
			}

			// Floor counts left empty count as 0. Perdue_Sol_80_120 and Pallecon_Sol are never
			// checked above. Example: 3 + 2 + 0 + null + 1 gives 6.
			int? nbpalrtovalid_sold = (Logipal_Sol ?? 0) + (Europe_Sol ?? 0) + (Perdue_Sol ?? 0) + (Perdue_Sol_80_120 ?? 0) + (Pallecon_Sol ?? 0);
			// True only when the floor Europe count is below the Europe total, e.g. 2 on the floor
			// out of 5 gives true; this skips the pallet-type check and later forces a reprint.
			bool testpaleu = (Europe_Sol < Europe_Total) && (Europe_Sol != null && Europe_Total != null);
			cmdeToUpdate.Nombre_Palette_Preparation = nbpalrtovalid_sold;
			cmdeToUpdate.Nombre_Palette_Dont_Logipal = Logipal_Sol ?? 0;
			cmdeToUpdate.Nombre_Palette_Dont_Europe = Europe_Sol ?? 0;
			cmdeToUpdate.Nombre_Palette_Dont_Perdue = Perdue_Sol ?? 0;
			cmdeToUpdate.Nombre_Palette_Dont_Perdue_80_120 = Perdue_Sol_80_120 ?? 0;
			cmdeToUpdate.Nombre_Palette_Dont_Pallecon = Pallecon_Sol ?? 0;
			// Each total falls back to its floor count, then to 0: Logipal_Total null with
			// Logipal_Sol 4 stores 4.
			cmdeToUpdate.Nombre_Palette_Dont_Logipal_Total = Logipal_Total ?? Logipal_Sol ?? 0;
			cmdeToUpdate.Nombre_Palette_Dont_Europe_Total = Europe_Total ?? Europe_Sol ?? 0;
			cmdeToUpdate.Nombre_Palette_Dont_Perdue_Total = Perdue_Total ?? Perdue_Sol ?? 0;
			cmdeToUpdate.Nombre_Palette_Dont_Perdue_80_120_Total = Perdue_Total_80_120 ?? Perdue_Sol_80_120 ?? 0;
			cmdeToUpdate.Nombre_Palette_Dont_Pallecon_Total = Pallecon_Total ?? Pallecon_Sol ?? 0;
			// Built from the stored non-null fields, so it is never
			// null. Example: 2 + 0 + 5 + 1 + 0 gives 8.
			cmdeToUpdate.Nombre_Palette_Preparation_Total = cmdeToUpdate.Nombre_Palette_Dont_Perdue_Total + cmdeToUpdate.Nombre_Palette_Dont_Perdue_80_120_Total + cmdeToUpdate.Nombre_Palette_Dont_Europe_Total + cmdeToUpdate.Nombre_Palette_Dont_Logipal_Total + cmdeToUpdate.Nombre_Palette_Dont_Pallecon_Total;

			// Vérifier le type palette des details de commande
			bool testchangementTypePalette = false;
			// Compares the distinct pallet types on the order lines with the totals. A type in use
			// whose total is 0 sets the flag, e.g. a EUROPE line with Europe_Total 0.
			if (!testpaleu)
			{
				// IMMERGE and the PERDUE variants are all treated as Perdue pallets and compared
				// with Perdue_Total.
				var ltypepal = (await SelvoFen.App.Services.DataAccessService.Current.Commande_ClientDataStore.GetDetails_Commande_ClientAsync(cmdeToUpdate)).Select(det => det.Type_Palette).Distinct();
				foreach (var tp in ltypepal)
				{
					if ((tp == (int)Enum_TypePalette.LOGIPAL) && Logipal_Total == 0) { testchangementTypePalette = true; break; }
					if ((tp == (int)Enum_TypePalette.EUROPE) && Europe_Total == 0) { testchangementTypePalette = true; break; }
					if ((tp == (int)Enum_TypePalette.IMMERGE || tp == (int)Enum_TypePalette.PERDUE || tp == (int)Enum_TypePalette.PERDUE_2M4 || tp == (int)Enum_TypePalette.PERDUE_4M8 || tp == (int)Enum_TypePalette.PERDUE_1M2) && Perdue_Total == 0) { testchangementTypePalette = true; break; }
					if ((tp == (int)Enum_TypePalette.PERDUE_80_120) && Perdue_Total_80_120 == 0) { testchangementTypePalette = true; break; }
					if ((tp == (int)Enum_TypePalette.PALLECON) && Pallecon_Total == 0) { testchangementTypePalette = true; break; }
				}

				// Tester juste par regarder dans lique de commande quel type de palette est utilisé , si ces type vas en dessous de 0 
				if (Logipal_Total > 0) { if (!ltypepal.Any(tp => tp == (int)Enum_TypePalette.LOGIPAL)) { testchangementTypePalette = true; } }
				if (Europe_Total > 0) { if (!ltypepal.Any(tp => tp == (int)Enum_TypePalette.EUROPE)) { testchangementTypePalette = true; } }
				// A kind with a positive total but no matching line also sets the flag, e.g.
				// Perdue_Total 3 with no Perdue-type line; a line with no type compares as 0.
				if (Perdue_Total > 0) { if (!ltypepal.Any(tp => new List<long> { (int)Enum_TypePalette.PERDUE, (int)Enum_TypePalette.PERDUE_2M4, (int)Enum_TypePalette.PERDUE_4M8, (int)Enum_TypePalette.IMMERGE, (int)Enum_TypePalette.PERDUE_1M2 }.Contains(tp.GetValueOrDefault()))) { testchangementTypePalette = true; } }
				if (Perdue_Total_80_120 > 0) { if (!ltypepal.Any(tp => tp == (int)Enum_TypePalette.PERDUE_80_120)) { testchangementTypePalette = true; } }
				if (Pallecon_Total > 0) { if (!ltypepal.Any(tp => tp == (int)Enum_TypePalette.PALLECON)) { testchangementTypePalette = true; } }

			}

			// Item1 is the success flag; Item2 is passed to the chat generator as the order id.
			var result = await SelvoFen.App.Services.DataAccessService.Current.Commande_ClientDataStore.UpdateEntityAsync(cmdeToUpdate);
			if (result.Item1)
			{
				if (result.Item1)
				{
					// Runs before the chat entry, so its messages come first.
					await PrintAsync();
					// The lambda links the generated chat entry to the saved order through
					// chat.Commande.
					await SelvoFen.Entities_Lists.ChatGenerator.GenerateAndInsertChatAutomatic("MAJ NB Palettes suite préparation", result.Item2, (chat, id) => chat.Commande = id);
					OkClick = true;
					// Awaited, so the dialog closes and the sole-pallet warning runs once the
					// resend has finished. The counts are saved by then, so a failed resend is
					// shown and the dialog still closes.
					try
					{
						await ResendOT(testpaleu, testchangementTypePalette);
					}
					catch (Exception ex)
					{
						MessageBoxService.Current.ShowMessageBoxInformation("Erreur lors de la mise à jour de l'ordre de transport : " + ex.Message, true);
					}
					// Raised after the resend attempt, so the close happens before the
					// floor-pallet warning call starts.
					OnClosingRequest();
					await DataAccessService.Current.Commande_ClientDataStore.WarningPaletteSolAsync(cmdeToUpdate.Identifiant);
				}
				else
				{
					FlyoutService.Current.ShowFlyout("Erreur", "Impossible de valider l'envoi de la commande");
					return;
				}
			}
			else
			{
				// A failed save runs none of the follow-up steps and leaves the dialog open.
				FlyoutService.Current.ShowFlyout("Erreur", "Impossible de valider l'envoi de la commande");
				return;
			}
		}

		/// <summary>
		/// Lets the view close its window once validation has finished.
		/// </summary>
		public event EventHandler ClosingRequest;

		/// <summary>
		/// With no subscriber, nothing happens.
		/// </summary>
		protected void OnClosingRequest()
		{
			if (this.ClosingRequest != null)
			{
				this.ClosingRequest(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// change receives the Europe floor-below-total flag and change2 the pallet-type mismatch
		/// flag; either one forces a reprint even when the transport pallet count is unchanged.
		/// </summary>
		private async Task ResendOT(bool change, bool change2)
		{
			try
			{
				var tCmde = await SelvoFen.App.Services.DataAccessService.Current.Ordre_TransportDataStore.Get_Ordre_Transport_WithCommande_ClientAsync(Commande.Identifiant);
				// Transport pallet count before recalculation; 0 when the order has no transport
				// order.
				var nbpalfrancobeforemaj = tCmde?.Nb_Palette_Calcul_Transport ?? 0;

				// Recalculates the transport order from the client order, so the count read above
				// can differ from the reloaded one.
				await SelvoFen.App.Services.DataAccessService.Current.Ordre_TransportDataStore.MajOTWithCommandeClientAsync(Commande.Identifiant);
				
				// A null result becomes an empty list, so an order with no transport contents ends
				// here.
				var ordre_Transport_Contenus = await SelvoFen.App.Services.DataAccessService.Current.Commande_ClientDataStore.GetOrdre_Transport_ContenusAsync(Commande) ?? new List<Vue_Ordre_Transport_Contenu_List>();

				// The content with the highest Identifiant decides which transport order is
				// reloaded.
				if (ordre_Transport_Contenus.Any())
				{
					// Attention ! On le recharge pour avoir le nouveau calcul de palette ! 
					var ot = await DataAccessService.Current.Ordre_TransportDataStore.GetViewItemAsync(ordre_Transport_Contenus.OrderByDescending(_ot => _ot.Identifiant).FirstOrDefault().Ordre_Transport ?? 0);
					if (ot != null)
					{
						var lotc = (await DataAccessService.Current.Ordre_TransportDataStore.GetOrdre_Transport_ContenusAsync(ot)).ToList() ?? new List<Vue_Ordre_Transport_Contenu_List>();

						// A forwarder on any content means two recipients, codes 2 and 1;
						// otherwise only the carrier is used, with code 0.
						if (lotc.Any(x => x.Transitaire != null))
						{
							var transporteur = await SelvoFen.App.Services.DataAccessService.Current.TransporteurDataStore.GetViewItemAsync(ot?.Transporteur ?? 0);
							var transporteurFranco = await SelvoFen.App.Services.DataAccessService.Current.TransporteurDataStore.GetViewItemAsync(lotc.FirstOrDefault(x => x.Transitaire != null).Transitaire ?? 0);
							// Both the carrier and the forwarder need a non-empty transport-order
							// email, or nothing is printed or sent.
							if (transporteur != null && transporteurFranco != null
								 && !string.IsNullOrEmpty(transporteur.Email_Ordre_Transport) && !string.IsNullOrEmpty(transporteurFranco.Email_Ordre_Transport))
							{
								// Reprints when the count changed, e.g. 10 before and 12 after, or
								// when either flag is set.
								if (
									nbpalfrancobeforemaj != ot.Nb_Palette_Calcul_Transport || change || change2)
								{
									// Envoi Emettteur et franco
									await DataAccessService.Current.Ordre_TransportDataStore.PrintOTCorrigeAsync(ot, 2, ShellViewModel.Current.ConnectedUser?.Identifiant ?? 1);
									await DataAccessService.Current.Ordre_TransportDataStore.PrintOTCorrigeAsync(ot, 1, ShellViewModel.Current.ConnectedUser?.Identifiant ?? 1);
								}

								// The corrected order is sent whenever the emails exist, whether
								// or not a reprint happened.
								DataAccessService.Current.Ordre_TransportDataStore.SendCommandeCorrigeAsync(ot?.Identifiant, 1, 2);
								DataAccessService.Current.Ordre_TransportDataStore.SendCommandeCorrigeAsync(ot?.Identifiant, 2, 2);
							}
						}
						else
						{
							var transporteur = await SelvoFen.App.Services.DataAccessService.Current.TransporteurDataStore.GetViewItemAsync(ot?.Transporteur ?? 0);
							// Single-carrier path: same rules as above, with only the carrier's
							// email required.
							if (transporteur != null && !string.IsNullOrEmpty(transporteur.Email_Ordre_Transport))
							{
								if (nbpalfrancobeforemaj != ot.Nb_Palette_Calcul_Transport || change || change2)
								{
									await DataAccessService.Current.Ordre_TransportDataStore.PrintOTCorrigeAsync(ot, 0, ShellViewModel.Current.ConnectedUser?.Identifiant ?? 0);
								}
								DataAccessService.Current.Ordre_TransportDataStore.SendCommandeCorrigeAsync(ot?.Identifiant, 0, 2);
							}
						}

					}
				}
			}
			catch (Exception)
			{
				// Rethrows with the original stack, so Validation_Preparation shows the failure.
				throw;
			}
		}

		/// <summary>
		/// Shows a message and returns at the first missing item: first a label printer name for
		/// the connected user, then a selected order.
		/// </summary>
		private async Task PrintAsync()
		{
			if (string.IsNullOrEmpty(ShellViewModel.Current.ConnectedUser?.PreparationPalettePrinterName))
			{
				MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Aucune imprimante définie pour l'impression d'étiquette", true);
				return;
			}
			if (Commande == null)
			{
				MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Pas de commande sélectionnée", true);
				return;
			}
		}


#pragma warning restore 1998
	}
}
