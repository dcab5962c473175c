/*
 * Edits a customer order (Commande_Client) and runs the work around its save. SaveAsync first
 * checks the management attributes of the articles on the order lines, then hands off to
 * SaveCommande_ClientAsync. The detail-save callbacks wait for each line's country and subcategory
 * lists to load, store those N-N links, then give child lines their parent's new identifier. After
 * the save, the waited step alerts on sample orders and generates supplier orders, while the
 * background step handles navigation, notices, warnings, EDI state and analysis bulletins.
 * LoadTransport and RecalculateTotalDesLignes keep an automatic transport line and the line totals
 * up to date.
 */
using System;
using System.Collections.Generic;
using ReactiveUI;
using System.Threading.Tasks;
using System.Linq;
using SelvoFen.App.Services;
using System.Windows;
using System.Windows.Controls;
using System.Reactive.Linq;
using System.Management;
using System.Reactive;
using System.Windows.Automation.Peers;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Extensions;
using SelvoFen.App.DataStores;
using SelvoFen.Entities_Lists;
using static SelvoFen.Extensions.ListExtensions;
using System.Security.Cryptography.X509Certificates;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
	public partial class Commande_ClientEditItemViewModel : SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base.BaseCommandeEditItemViewModel<Commande_Client>
	{
		/// <summary>
		/// Blocks the save only when the order lines carry management attributes. The ErrorLocked
		/// behaviour refuses the save, and any other positive behaviour needs the user's
		/// confirmation. Every refusal returns (false, 0) and never reaches SaveCommande_ClientAsync.
		/// </summary>
		public override async Task<Tuple<bool, long>> SaveAsync()
		{
			//Si on a des attributs à interpréter, on affiche une boite de dialogue. Sinon les laisse silencieux.
			if (Detail_Commande_Clients != null)
			{
				// Only lines whose selected article has at least one management attribute are
				// flattened, and only attributes with a behaviour above zero count; Distinct drops
				// repeats under the attribute type's own equality.
				var attributesToInterpreter = Detail_Commande_Clients.Where(x => x.Article_Selected?.Article_Management_Attributes?.Any() == true).SelectMany(x => x.Article_Selected.Article_Management_Attributes).Where(x => x.Attribute_Behavior > 0).Distinct();
				if (attributesToInterpreter.Any())
				{
					// This check runs before the dialog, so one locked attribute refuses the save
					// without giving the user a choice.
					if (attributesToInterpreter.Any(x => x.Attribute_Behavior == SelvoFen.Entities.Enums.AttributeBehavior.ErrorLocked))
					{
						this.ShowMessageBottom("Vous ne pouvez pas enregistrer la commande. Vous ne vous êtes pas servi des attributs obligatoires. Contactez les administrateurs si besoin est.", SelvoFen.App.Services.MessageType.Error);
						return new Tuple<bool, long>(false, 0);
					}

					// Only a true result goes on to the save; false or a dismissed dialog cancels
					// it.
					var result = Dialogues.YesNo("Certains articles commandés ont des attributs non rensignés. Avez vous tenu compte des informations nécessaires ?", "Attention !", "Je vérifierais", "C'est bon, enregistrer");
					if (result != true)
					{
						return new Tuple<bool, long>(false, 0);
					}
				}
			}

			// Reached when there are no lines, no attributes with a positive behaviour, or the
			// user has confirmed.
			var initState = await SaveCommande_ClientAsync();
			return initState;
		}
		/// <summary>
		/// Faire ou attendre tous les actions que ne nécessitent pas que la sauvegarde soit finie pour démarrer
		/// </summary>
		async Task WhatToDoWithUpdated_DetailAsync(Detail_Commande_Client det_cont_ach_ajoute, Detail_Commande_ClientItemViewModel viewModelAssocie, long identifiantItemUpdate)
		{
			// The country and subcategory lists must finish loading first, or the N-N links saved
			// below could be incomplete.
			await viewModelAssocie?.WaitLoadPays();
			await viewModelAssocie?.WaitLoadSousCat();

			// Link failures are swallowed, so one line's link error does not stop the saving of
			// its child lines.
			try { await (viewModelAssocie).SavePaysNN(identifiantItemUpdate); }
			catch (Exception) { }
			try { await (viewModelAssocie).SaveSousCategoriesIndependanesNN(identifiantItemUpdate); }
			catch (Exception) { }

			// Children point to this line through Detail_Parent_Object; now that its identifier is
			// known, it is copied into their Detail_Parent before they are saved.
			await Detail_Commande_Clients.Where(y => y.Detail_Parent_Object == viewModelAssocie)?.ForEachAsync(async y => { y.Detail_Parent = identifiantItemUpdate; });
			// Saves this line's unsaved children with the same callbacks, adding first and then
			// updating, so grandchildren are handled the same way in turn.
			await SaveCollectionMappedNNWithIdentifier_ItemViewModel(Detail_Commande_Clients.Where(x =>
			{
				// A line counts only if it is unsaved (Identifiant 0) and has an article; for
				// example, a new line with Article null gives (null ?? 0) = 0 and is skipped.
				if (x.Identifiant == 0 && (x.Article ?? 0) != 0)
				{
					if (x.Detail_Parent_Object == viewModelAssocie)
						return true;
				}
				return false;
			})
			, readOnlyIEntities: new List<Detail_Commande_ClientItemViewModel>(), newIEntities: new List<Detail_Commande_ClientItemViewModel>(), dataStoreAssocie: DataAccessService.Current.Detail_Commande_ClientDataStore,
			updateExistingBeforeSaveAction: x =>
			{
				// Each child takes the order identifier from the parent line that was just saved.
				x.Commande_Client = det_cont_ach_ajoute.Commande_Client;
			},
			whatDoYouDoAfterAdded: WhatToDoWithAdded_DetailAsync,
			whatDoYouDoAfterUpdated: WhatToDoWithUpdated_DetailAsync,
			onSucess: null,
			firstAddThenUpdate: true);
		}
		/// <summary>
		/// Faire ou attendre tous les actions que ne nécessitent pas que la sauvegarde soit finie pour démarrer
		/// </summary>
		async Task WhatToDoWithAdded_DetailAsync(Detail_Commande_Client det_cont_ach_ajoute, Detail_Commande_ClientItemViewModel viewModelAssocie, long identifiantItemSauvegarde)
		{
			await viewModelAssocie?.WaitLoadPays();
			await viewModelAssocie?.WaitLoadSousCat();

			try { await (viewModelAssocie).SavePaysNN(identifiantItemSauvegarde); } catch (Exception) { }
			try { await (viewModelAssocie).SaveSousCategoriesIndependanesNN(identifiantItemSauvegarde); } catch (Exception) { }

			// Unlike the update callback, this only stamps the new identifier on the children and
			// does not save them here.
			await Detail_Commande_Clients.Where(y => y.Detail_Parent_Object == viewModelAssocie)?.ForEachAsync(async y => { y.Detail_Parent = identifiantItemSauvegarde; });

		}


		/// <summary>
		/// Faire ou attendre tous les actions que ne nécessitent pas que l'utilisateur attendent (Démarrage imprimante, envoi d'email etc...)
		/// </summary>
		public override async Task ActionsToDoInBackgroundAfterSaveAsync(long identifier, bool isAfterAdd)
		{
			if (toGoAfterSave != null)
			{
				// Navigation starts before any reload or warning.
				await toGoAfterSave.AutoNavigateAsync();
			}
			// The saved order is reloaded for its number and depot.
			var cde = await DataAccessService.Current.Commande_ClientDataStore.GetViewItemAsync(identifier, false);
			await Task.Delay(0);
			if (isAfterAdd)
			{
				if (cde != null)
				{
					// The flyout shows the order number read back from the store.
					FlyoutService.Current.ShowFlyout("Sauvegarde OK", $"Votre commmande client a bien été ajoutée (N° {cde.Numero})");
				}
				await DataAccessService.Current.Commande_ClientDataStore.WarningQualiteAsync(identifier);
				if (IsEDIGeneration)
				{
					// For an order generated from EDI, the source EDI order's Etat is set to true
					// and saved.
					var cc = Commande_EDI_With_Details.Item1;
					cc.Etat = true;
					await SelvoFen.App.Services.DataAccessService.Current.Commande_Client_EDIDataStore.UpdateEntityAsync(cc);
				}
			}
			else
			{
				// On update only, the transport order is refreshed from this order.
				await DataAccessService.Current.Ordre_TransportDataStore.MajOTWithCommandeClientAsync(identifier);
			}
			// The stock warning runs only when the reloaded order's Depot equals 1.
			if (cde.Depot == 1)
			{
				await DataAccessService.Current.Commande_ClientDataStore.WarningStockAsync(identifier);

			}
			List<Bulletin_Analyse> bulletin_Analyses = new List<Bulletin_Analyse>();
			var dets = await DataAccessService.Current.Commande_ClientDataStore.GetDetails_Commande_ClientAsync(identifier);
			// Lines flagged for an analysis bulletin that are merchandise and not in Rupture get a
			// bulletin, but only if none exists yet for that line, so a later update adds no
			// duplicate.
			foreach (var detail in dets.Where(x => x.Bulletin_Analyse && x.MappedInformation_Article_IsNotMarchandise == false && !x.Rupture))
			{
				if (await DataAccessService.Current.Bulletin_AnalyseDataStore.GetBulletin_Analyse_WithDetailAsync(detail.Identifiant) == null)
				{
					var newba = new SelvoFen.Entities.Bulletin_Analyse
					{
						Date_Demande = DateTime.Today,
						Date_Saisie = DateTime.Now,
						Detail_Commande_Client = detail.Identifiant,
						Salarie_Saisie = ShellViewModel.Current.ConnectedUser?.Identifiant,
						Commentaire = Client?.Value?.Commentaire_BA,
					};
					await DataAccessService.Current.Bulletin_AnalyseDataStore.AddEntityAsync(newba);
					bulletin_Analyses.Add(newba);
				}
			}

			// A Parti_Camion value of null or false both trigger the rupture warning.
			if (Parti_Camion.Value != true)
			{
				await DataAccessService.Current.Commande_ClientDataStore.WarningRuptureAsync(identifier);
			}
		}

		/// <summary>
		/// Faire ou attendre tous les actions que doivent être attendus dans le thread de sauvegarde pour ne pas avoir à les envoyer en Async
		/// </summary>
		public override async Task ActionsToDoAndWaitAfterSaveAsync(long identifier, bool isAfterAdd)
		{
			var cde = await DataAccessService.Current.Commande_ClientDataStore.GetViewItemAsync(identifier, false);
			await Task.Delay(0);
			if (isAfterAdd)
			{
				// The alert gets 1 after an add and 2 after an update.
				await AlerteCommandeEchantillon(cde, 1);
			}
			else
			{
				await AlerteCommandeEchantillon(cde, 2);
			}
			// Supplier order generation runs only after the sample alert has finished.
			await AutoGenereate_Commande_Fournisseur(identifier);
		}


		public async Task LoadTransport()
		{
			// HasNoDetails is true for the connected user with identifier 1, or when the order has
			// no lines.
			HasNoDetails = ((ShellViewModel.Current.ConnectedUser).Identifiant == 1) || Detail_Commande_Clients?.Any() != true;
			if (Detail_Commande_Clients.Any(x => x?.Contrat_Vente?.Forfait_Transport == true))
			{
				// A transport line is added only if none exists yet and ForceDDP is exactly false;
				// a null ForceDDP skips this.
				if (!Detail_Commande_Clients.Any(x => x.Article_Selected?.Is_Transport == true) && ForceDDP.Value == false)
				{
					var infoTransport = Detail_Commande_Clients.FirstOrDefault(x => x?.Contrat_Vente?.Forfait_Transport == true)?.Contrat_Vente?.Commentaire_En_Tete;
					if (!IsEditing)
					{
						if (this.Nombre_Palette_Sol.Value == 0)
						{
							if (!string.IsNullOrEmpty(infoTransport))
							{
								// The contract comment is shown only when fewer than two lines
								// carry a transport-flat-rate contract, so with one such line but
								// not with two.
								if (Detail_Commande_Clients.Where(x => x?.Contrat_Vente?.Forfait_Transport == true).Count() < 2)
								{
									MessageBoxService.Current.ShowMessageBoxInformation($"{infoTransport}", true);
								}
							}
							// The first transport article from the store is used; if there is
							// none, no line is added.
							var transport = (await DataAccessService.Current.ArticleDataStore.GetItemsTransportAsync())?.FirstOrDefault();
							if (transport != null)
							{
								var ligneTransport = await Detail_Commande_ClientItemViewModel.Generate_NewLine_FromArticle(transport?.Identifiant);
								ligneTransport.Quantite = 1;
								await RecalculTransport(ligneTransport);
								// The line is added through the UI dispatcher, with quantity 1 and
								// its transport amount already recalculated.
								DispatcherService.Current.RunOnUI(() => Detail_Commande_Clients.TryToAdd(ligneTransport));

							}
						}
					}
				}
			}
		}

		public async Task RecalculateTotalDesLignes(bool reloadtransport = false)
		{
			if (Detail_Commande_Clients?.Any() == true)
			{
				// ToArray takes a snapshot, so changes to the collection during the awaits below
				// do not affect the loop; transport lines and lines without independent
				// subcategories are skipped.
				foreach (var marchandise in Detail_Commande_Clients.Where(x => x.Article_Selected?.Is_Transport != true && x.Are_Sous_Categories_Independantes_Getter()).ToArray())
				{
					await (marchandise).RecalculateTotalDesLignesAffichable();
				}
			}
			if (reloadtransport)
			{
				// The transport check runs after the totals, so it sees the recalculated lines.
				await LoadTransport();
			}
		}
	}
}
