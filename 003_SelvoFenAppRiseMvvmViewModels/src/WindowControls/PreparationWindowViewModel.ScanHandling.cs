/*
 * Handles two steps of order preparation: reconciling an order line's quantity with what was
 * actually prepared, and dispatching scanned input. ModifQuantite_Detail_Preparation reloads the
 * line's prepared contents through GetDetail, saves the new quantity and total, then rebuilds and
 * saves the parent order's totals. ReadValidateKey routes each scan to one of four paths: a
 * command trigger, a depot address, a GS1 code, or an error message.
 */
using DynamicData;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Entities_Views;
using SelvoFen.Extensions;
using SelvoFen.Helpers;
using SelvoFen.Strings;
using Microsoft.Xaml.Behaviors;
using ReactiveUI;
using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using static SelvoFen.App.Rise.Mvvm.Helpers.String_Manipulation;
using static SelvoFen.Helpers.AltaTraduction;
using static System.Reactive.Linq.Observable;
using ReactiveUI.Fody.Helpers;
using ReactiveCommand = ReactiveUI.ReactiveCommand;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    public partial class PreparationWindowViewModel : ObservableWindowViewModel
    {
        #region Methodes
		public async Task<bool> ModifQuantite_Detail_Preparation()
		{
			Vue_Detail_Commande_Client_List detail_Commande_Client = Detail_Commande_Client;
			// Runs only for lines not sold by weight or volume whose detail has a non-zero Nb_UVC;
			// the method returns true either way.
			if (detail_Commande_Client != null && detail_Commande_Client.MappedInformation_Unite_Vente_KG_Litre == false && Detail.Nb_UVC != 0.0)
			{
				await GetDetail();
				double? quantite = Detail_Commande_Client.Quantite;
				// The prepared total must fall strictly within 5% of the ordered quantity: with
				// contents summing to 100, an ordered 98 lies in (95, 105) and becomes 100, while
				// 94 is left unchanged. A null Quantite fails both comparisons.
				double upperBound = (listPreparation_Contenu?.Sum(x => x.Quantite) ?? 0d) * 1.05;
				if (quantite < upperBound)
				{
					double lowerBound = (listPreparation_Contenu?.Sum(x => x.Quantite) ?? 0d) * 0.95;
					if (quantite > lowerBound)
					{
						IsLoading = true;
						Detail_Commande_Client.Quantite = listPreparation_Contenu?.Sum(x => x.Quantite) ?? 0d;
						Detail_Commande_Client.Total = Detail_Commande_Client.Quantite * Detail_Commande_Client.Prix_Unitaire;
						await DataAccessService.Current.Detail_Commande_ClientDataStore.UpdateEntityAsync(Detail_Commande_Client);
						Vue_Commande_Client_List cde = await DataAccessService.Current.Commande_ClientDataStore.GetViewItemAsync(Detail_Commande_Client.Commande_Client, false);
						// Totals are zeroed, then Find runs once for each detail whose Rupture
						// flag is false.
						cde.Total = 0d;
						cde.Total_TVA = 0d;
						cde.Total_TTC = 0d;
						cde.Total_Poid_Brut = 0d;
						cde.Total_Poid_Net = 0d;
						(from det in await DataAccessService.Current.Commande_ClientDataStore.GetDetails_Commande_ClientAsync(cde)
						where !det.Rupture
						select det).ForEach(det => Find(cde, det));
						Tuple<bool, long> resultat = await DataAccessService.Current.Commande_ClientDataStore.UpdateEntityAsync(cde);
						// The chat entry is written only when the order update reports success,
						// and the delegate attaches the returned id to it.
						if (resultat.Item1)
						{
							await ChatGenerator.GenerateAndInsertChatAutomatic("MAJ commande suite maj qté préparation", resultat.Item2, delegate(Vue_CHAT_List chat, long id)
							{
								chat.Commande = id;
							}, false);
						}
						IsLoading = false;
					}
				}
			}
			return true;
		}

		public async Task ReadValidateKey(string data)
		{
			// A CLEAN scan is ignored.
			if (data == "CLEAN")
			{
				return;
			}
			if (data == "VALIDER")
			{
				// VALIDER runs the pallet-move command when DeplacementPalette is set, otherwise
				// the validate command.
				if (DeplacementPalette)
				{
					await this.DeplacerPaletteAuSolCommand.Execute();
				}
				else
				{
					await this.ValiderCommand.Execute();
				}
				return;
			}
			string adresseAlta = AdresseDepotFromAlta(data);
			// A converted value starting with S and exactly 12 characters long is treated as an
			// address, and DeplacementPalette selects which verification field receives it.
			if (adresseAlta.StartsWith("S") && adresseAlta.Length == 12)
			{
				await SoundService.Current.PlayAsync(SoundType.Error);
				bool deplacementPalette = DeplacementPalette;
				if (deplacementPalette)
				{
					Verification_AdresseDeplacement = adresseAlta;
				}
				else
				{
					Verification_Adresse_Depot = adresseAlta;
				}
			}
			else
			{
				Tuple<string, string> gs = GetGS1(data);
				// A non-empty Item2 holds a read error, shown without its *error* marker.
				if (!string.IsNullOrEmpty(gs.Item2))
				{
					await SoundService.Current.PlayAsync(SoundType.Warning);
					MessageBoxService.Current.ShowMessageBoxInformation("Erreur de lecture GS1 : " + gs.Item2.Replace("*error*", string.Empty), true);
				}
				else
				{
					if (!string.IsNullOrEmpty(gs.Item1))
					{
						await SoundService.Current.PlayAsync(SoundType.Error);
						// Item1 is passed to Scan_Reception only when the network is up; otherwise
						// the offline handler runs.
						if (NetworkAvailabilityService.Current.IsConnected)
						{
							this.Scan_Reception(gs.Item1);
						}
						else
						{
							await SoundService.Current.PlayAsync(SoundType.Warning);
							NetworkAvailabilityService.Current.WhatToDoIfNotConnectedTabletteMode();
						}
					}
					else
					{
						await SoundService.Current.PlayAsync(SoundType.Warning);
					}
				}
			}
		}
        #endregion
    }
}
