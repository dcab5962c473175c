/*
 * A view model that generates sales tariff contracts in bulk, either for the purchasing-group
 * clients or for the other clients, over the date range Date_Debut to Date_Fin. Valider is the
 * single entry point. It either runs the TesterGeneration dry check or calls Generer. The dry
 * check looks for missing article and transport data and emails the problems it finds to the
 * connected employee. Generer builds one contract per eligible client through a
 * Contrat_VenteEditItemViewModel, saves it, and stops processing further clients after the first
 * failure. IsLoading is shared between these calls and keeps a second run from starting while one
 * is in progress.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Entities_Views;
using SelvoFen.Extensions;
using SelvoFen.Helpers;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
	public class GenererContrat_RHDViewModel : ObservableViewModel
	{
		/// <summary>
		/// Pause in milliseconds, taken before and after each contract's tariff generation in
		/// Generer.
		/// </summary>
		private int waitingTimeInMs = 1050;

		#region Properties
		/// <summary>
		/// Reference date for the purchase-price and transport-rate lookups, the start of each
		/// contract, and the date inside the contract label.
		/// </summary>
		[Reactive]
		public DateTime Date_Debut { get; set; }

		[Reactive]
		public DateTime Date_Fin { get; set; }

		/// <summary>
		/// True selects clients flagged Generer_Tarif_Centrale; false or null selects clients
		/// flagged Generer_Tarif.
		/// </summary>
		[Reactive]
		public bool? Centrale { get; set; }

		/// <summary>
		/// When true, Valider runs only the dry check and no contract is created.
		/// </summary>
		[Reactive]
		public bool Tester { get; set; }

		/// <summary>
		/// Clients picked on the clients page; when it is non-empty, Generer processes only these
		/// instead of every client in the store.
		/// </summary>
		[Reactive]
		public ObservableCollection<Vue_Client_List> Clients { get; set; }

		/// <summary>
		/// Skips clients that belong to a group, but only in the all-clients path of Generer.
		/// </summary>
		[Reactive]
		public bool OnlyIndependants { get; set; }
		#endregion

		protected override async Task Initialize()
		{
		}

	/// <summary>
	/// centrale (a bool) chooses whether contracts are generated for the purchasing groups or for
	/// the other clients. The clients page passes (centrale, false, its selected clients) instead:
	/// then only those clients are processed.
	/// </summary>
	public GenererContrat_RHDViewModel(object centrale) : base()
	{
	    // A boxed bool converts directly; any other object, including the tuple, gives null here.
	    Centrale = centrale as bool?;
	    Date_Debut = DateTime.Today;
	    Date_Fin = DateTime.Today;
	    Tester = false;
	    // Starts empty so that Generer falls back to every client unless a selection tuple
	    // supplies a list.
	    Clients = new ObservableCollection<Vue_Client_List>();
	    if (centrale is Tuple<bool?, bool, ObservableCollection<Vue_Client_List>> selection)
	    {
	        Centrale = selection.Item1;
	        // The tuple's second item is ignored, and a null list keeps the empty collection.
	        Clients = selection.Item3 ?? Clients;
	    }
	    EndConstructor();
	}

	public override void Dispose()
	{
		base.Dispose();
	}

	public async Task Valider()
	{
		// Prevents re-entry while a run is in progress; the finally block below clears the flag
		// even when the chosen task throws.
		if(IsLoading == false)
		{
			IsLoading= true;
			try
			{
			// Tester takes priority over Centrale, and a null Centrale goes down the non-group
			// path.
			if(Tester)
			{
				await TesterGeneration();
			}
			else if(Centrale == true)
			{
                await Generer(true);

            }
			else
			{
                await Generer(false);

            }
			}
			finally
			{
			IsLoading = false;
			}
		}
	}

	public async Task TesterGeneration()
	{
		bool test = true;
		// Collects an HTML report; the heading is prepended only to the first error because it is
		// added only while the string is still empty.
		string erreur = string.Empty;
		var articles = await DataAccessService.Current.ArticleDataStore.GetViewItemsAsync(false);
		// Only valid articles with a global tariff available and no referent article are checked.
		articles = articles.Where(a => a.Valide == true && a.MappedInformation_Marque_Disponible_Tarif_Global == true && a.Article_Referent == null);
		foreach (var item in articles)
		{
			if (await DataAccessService.Current.Prix_Achat_ArticleDataStore.GetItemOfArticleWithDateAsync(item.Identifiant, Date_Debut) == null)
			{
				test = false;
				erreur += (erreur == string.Empty ? "Attention, certaine erreurs ont été detectées en amont de la génération des Tarifs : <br /><br />" : string.Empty) + item.Code_Article + " pas de prix d'achat paramétré" + "<br />";
			}

			// The DDP incoterm or, failing that, the supplier's maritime flag decides whether the
			// FAF check or the upstream transport check applies.
			bool isMaritime = item?.MappedInformation_Incoterm_IsDDP ?? false;
			if(!isMaritime)
			{
				isMaritime = (await DataAccessService.Current.FournisseurDataStore.GetViewItemAsync(item.Fournisseur ?? 0))?.Maritime ?? false; //localisation maritime
			}
			if (!isMaritime)
			{

				var tarifsTransportMoyen = (await DataAccessService.Current.Vue_Tarif_Transport_Moyen_Global_ListDataStore.GetItemsFromDepart_ArriveeAppro(item.Regroupement_Appro, item.Dep_Depot, Date_Debut));

				// Scales the pallet count to a 33-pallet truck: with 22 units per supply truck and
				// 33 per truck, 22/33*33 rounds to 22, so only rates for 22 pallets are averaged.
				// A missing figure defaults to 33.
				var tarifsTransportMoyenOK = tarifsTransportMoyen?.Where(y => y.Nombre_Palette == Math.Round((item.UVC_Palette_Camion_Appro ?? 33d) * 1d / (item.UVC_Palette_Camion ?? 33d) * 33d, 0)); //si on prend moins de palette on conserve la meme échelle de tarif
				var tarifApproAmont = tarifsTransportMoyenOK?.Average(y => y.Prix);

				// A null average is reported as a missing upstream transport cost.
				if (tarifApproAmont == null)
				{
					test = false;
					erreur += (erreur == string.Empty ? "Attention, certaine erreurs ont été detectées en amont de la génération des Tarifs : <br /><br />" : string.Empty) + item.Code_Article + " pas de Cout de transport amont trouvé" + "<br />";
				}
			}
			else
			{
				if (!(await DataAccessService.Current.ArticleDataStore.GetFAF_ArticlesAsync(item.Identifiant)).Any())
				{
					test = false;
					erreur += (erreur == string.Empty ? "Attention, certaine erreurs ont été detectées en amont de la génération des Tarifs : <br /><br />" : string.Empty) + item.Code_Article + " pas de FAF trouvées" + "<br />";
				}
			}

			if (item.Marge == null)
			{
				test = false;
				erreur += (erreur == string.Empty ? "Attention, certaine erreurs ont été detectées en amont de la génération des Tarifs : <br /><br />" : string.Empty) + item.Code_Article + " pas de marge paramétrée" + "<br />";

			}
			else
			{
				// Margin times PCB_UVC_Palette below 100 is flagged. For example, a margin of 2
				// with 40 per pallet gives 80. A missing PCB counts as 0, so any article without
				// it is flagged.
				if (item.Marge * (item.PCB_UVC_Palette ?? 0) < 100)
				{
					test = false;
					erreur += (erreur == string.Empty ? "Attention, certaine erreurs ont été detectées en amont de la génération des Tarifs : <br /><br />" : string.Empty) + item.Code_Article + " la marge paramétrée semble un peu faible" + "<br />";

				}
			}
		}






		var clients = await DataAccessService.Current.ClientDataStore.GetViewItemsAsync(false);
		foreach (var item in clients.Where(cli => cli.Generer_Tarif_Centrale))
		{
			// A client is checked only if at least one enabled franco level has no transport value
			// of its own.
			if (item.Franco1 && item.Transport1 == null
				   || item.Franco2 && item.Transport2 == null
				   || item.Franco5 && item.Transport5 == null
				   || item.Franco8 && item.Transport8 == null
				   || item.Franco10 && item.Transport10 == null
				   || item.Franco13 && item.Transport13 == null
				   || item.Franco15 && item.Transport15 == null
				   || item.Franco21 && item.Transport21 == null)
			{
				string Depart = "FRA53";
				string Arrivee = "NàN";

				// A forced department wins. Otherwise the default delivery address is used, and if
				// there is none, Arrivee keeps its initial value.
				if (!String.IsNullOrWhiteSpace(item?.Dep_Client_Force))
				{
					Arrivee = item.Dep_Client_Force;
				}
				else
				{
					var mappedAdresse = (await DataAccessService.Current.EntrepriseDataStore.GetAdresse_EntreprisesAsync(item?.Identifiant)).ToList();
					var adr = mappedAdresse.FirstOrDefault(x => x.MappedInformation_Default_For_Livraison);

					if (adr != null)
					{
						var country = await DataAccessService.Current.PaysDataStore.GetViewItemAsync(adr.Pays);
						// Country code plus the first two postal digits; a postal code starting
						// with 20 becomes 2A when its third digit is 1 and 2B otherwise. For
						// example, 20190 gives 2A and 53000 gives 53.
						Arrivee = country.Code + (adr?.Code_Postal.Substring(0, 2) == "20" ? adr?.Code_Postal.Substring(2, 1) == "1" ? "2A":"2B" : adr?.Code_Postal.Substring(0, 2));
					}
				}

				var tarifsTransportMoyen = (await DataAccessService.Current.Vue_Tarif_Transport_Moyen_Global_ListDataStore.GetItemsFromDepart_Arrivee(Depart, Arrivee, Date_Debut)).Any();

				if (tarifsTransportMoyen == false)
				{
					test = false;
					erreur += (erreur == string.Empty ? "Attention, certaine erreurs ont été detectées en amont de la génération des Tarifs : <br /><br />" : string.Empty) + item.Raison_Sociale + " pas de tarif transport pour livrer le departement " + Arrivee + "<br />";
				}
			}
		}
		// A client carrying both flags is checked in both loops and can be reported twice.
		foreach (var item in clients.Where(cli => cli.Generer_Tarif))
		{
			if (item.Franco1 && item.Transport1 == null
				   || item.Franco2 && item.Transport2 == null
				   || item.Franco5 && item.Transport5 == null
				   || item.Franco8 && item.Transport8 == null
				   || item.Franco10 && item.Transport10 == null
				   || item.Franco13 && item.Transport13 == null
				   || item.Franco15 && item.Transport15 == null
				   || item.Franco21 && item.Transport21 == null)
			{
				string Arrivee = "FRA53";
				string Depart = "NàN";

				if (!String.IsNullOrWhiteSpace(item?.Dep_Client_Force))
				{
					Depart = item.Dep_Client_Force;
				}
				else
				{
					var mappedAdresse = (await DataAccessService.Current.EntrepriseDataStore.GetAdresse_EntreprisesAsync(item?.Identifiant)).ToList();
					var adr = mappedAdresse.FirstOrDefault(x => x.MappedInformation_Default_For_Livraison);

					if (adr != null)
					{
						var country = await DataAccessService.Current.PaysDataStore.GetViewItemAsync(adr.Pays);

						Depart = country.Code + (adr?.Code_Postal.Substring(0, 2) == "20" ? adr?.Code_Postal.Substring(2, 1) == "1" ? "2A":"2B" : adr?.Code_Postal.Substring(0, 2));
					}
				}

				// The variable names are swapped relative to the loop above, but both calls pass
				// the fixed code as the first argument and the client's location as the second.
				var tarifsTransportMoyen = (await DataAccessService.Current.Vue_Tarif_Transport_Moyen_Global_ListDataStore.GetItemsFromDepart_Arrivee(Arrivee, Depart, Date_Debut)).Any();

				if (tarifsTransportMoyen == false)
				{
					test = false;
					erreur += (erreur == string.Empty ? "Attention, certaine erreurs ont été detectées en amont de la génération des Tarifs : <br /><br />" : string.Empty) + item.Raison_Sociale + " pas de tarif transport pour livrer le departement " + Depart + "<br />";
				}
			}
		}

		if (!test)
		{
			// The report goes to the professional email of the employee linked to the connected
			// user, and the message box is shown before the mail is sent.
			var salarie = await DataAccessService.Current.SalarieDataStore.GetViewItemAsync(ShellViewModel.Current.ConnectedUser.Salarie);

			MessageBoxService.Current.ShowMessageBoxInformation("Erreur(s) detectée(s), consultez votre messagerie " + salarie.Email_Pro, true);
			await MailSender.SendMessageAsync(MailSender.WithHtmlContent(MailSender.WithSubject(MailSender.InitializeMail(salarie.Email_Pro, null), "Tarif Laval - Erreurs detectées"), erreur));
		}
		else
			MessageBoxService.Current.ShowMessageBoxInformation("Aucune Erreur(s) detectée(s), Vous pouvez générer les tarifs.", true);
	}

	public async Task Generer(bool centrales)
	{
		var clients = await DataAccessService.Current.ClientDataStore.GetViewItemsAsync(false);
		int nbElementsSaved = 0;
		bool crash = false;

		// With isDebug true, nothing is saved and the elapsed time is shown for each contract
		// instead.
		bool isDebug = false;

		// A non-empty selection is processed as given. This path skips the OnlyIndependants filter
		// and the existing-contract check applied in the all-clients path.
		if (Clients?.Any() ?? false)
			await Clients.ForEachAsync_Securise(async (client) =>
			{
				// Once crash is set, the remaining clients are skipped.
				if ((centrales ? client.Generer_Tarif_Centrale : client.Generer_Tarif) && !client.Archive && !crash)
				{
					try
					{
						Stopwatch watch = new Stopwatch();
						watch.Start();
						// The edit view model is created without loading, and its lists must
						// finish loading before the depot, client and status can be looked up by
						// identifier.
						Contrat_VenteEditItemViewModel contrat_VenteEditItemViewModel = new Contrat_VenteEditItemViewModel(null, withoutLoading: true);
						await contrat_VenteEditItemViewModel.WaitUntilEndOfLoadingAsync();

						contrat_VenteEditItemViewModel.Depot.Value = contrat_VenteEditItemViewModel.List_Depot.FirstOrDefault(x => x.Identifiant == 1);
						contrat_VenteEditItemViewModel.Client.Value = contrat_VenteEditItemViewModel.List_Client.FirstOrDefault(x => (x?.Identifiant ?? 0) == (client?.Identifiant ?? 0));
						contrat_VenteEditItemViewModel.Statut_Contrat.Value = contrat_VenteEditItemViewModel.List_Statut_Contrat.FirstOrDefault(x => x.Identifiant == 1);

						contrat_VenteEditItemViewModel.Date_Debut.Value = Date_Debut;
						contrat_VenteEditItemViewModel.Date_Fin.Value = Date_Fin;
						contrat_VenteEditItemViewModel.Libelle.Value = "Tarif SELLEVIO au " + Date_Debut.ToString("dd/MM/yyyy");

						// Generation and saving run only when the lazy view model navigates
						// successfully; otherwise the client is silently skipped.
						if (await contrat_VenteEditItemViewModel.LazyViewModel.AutoNavigateAsync())
						{
							contrat_VenteEditItemViewModel.IsLoading = true;
							Task.Delay(waitingTimeInMs).Wait();
							await contrat_VenteEditItemViewModel.GenerateTarifCommandAsync(this, true);
							Task.Delay(waitingTimeInMs).Wait();

							if (!isDebug)
							{
								// A contract without version-1 details is counted as saved without
								// calling ValidateAsFuncAsync.
								if ((contrat_VenteEditItemViewModel?.Has_Detail_Version1 ?? false) && (await contrat_VenteEditItemViewModel.ValidateAsFuncAsync()) == false)
								{
									// A failed save stops the rest of the run, so the user
									// finishes this contract by hand and starts again.
									MessageBoxService.Current.ShowMessageBoxInformation("Erreur dans la sauvegarde de ce contrat, merci de le terminer à la main et de relancer la génération pour continuer", true);
									crash = true;
									contrat_VenteEditItemViewModel.IsLoading = false;
								}
								else
									nbElementsSaved++;
							}
							else
							{
								watch.Stop();
								MessageBoxService.Current.ShowMessageBoxInformation("Génération en " + watch.Elapsed.Humanize(), true);
							}
						}
					}
					catch (Exception ex)
					{
						var _error = ex;
						// Any exception is shown to the user and also stops the remaining clients.
						MessageBoxService.Current.ShowMessageBoxInformation("Erreur dans la génération de ce contrat : " + ex.Message, true);
						crash = true;
					}
				}
			});
		else
			await clients?.Where(x => (centrales ? x.Generer_Tarif_Centrale : x.Generer_Tarif) && !x.Archive).ForEachAsync(async (client) =>
			{
				// A client with a current group is skipped when OnlyIndependants is set.
				if(OnlyIndependants && (await DataAccessService.Current.ClientDataStore.GetActualGroupe(client?.Identifiant??0)) != null) return;
				if (crash) return;

				var contrats = await DataAccessService.Current.Contrat_VenteDataStore.GetContrats_VenteWithClientDatesAsync(client?.Identifiant ?? 0, Date_Debut, Date_Fin);
				// A contract in the range that already carries this exact label is skipped, so a
				// rerun after a failure resumes with the clients not yet done.
				if (contrats.Any(x => x.Libelle == "Tarif SELLEVIO au " + Date_Debut.ToString("dd/MM/yyyy"))) return;

				try
				{
					Stopwatch watch = new Stopwatch();
					watch.Start();
					Contrat_VenteEditItemViewModel contrat_VenteEditItemViewModel = new Contrat_VenteEditItemViewModel(null, withoutLoading: true);
					await contrat_VenteEditItemViewModel.WaitUntilEndOfLoadingAsync();

					contrat_VenteEditItemViewModel.Depot.Value = contrat_VenteEditItemViewModel.List_Depot.FirstOrDefault(x => x.Identifiant == 1);
					contrat_VenteEditItemViewModel.Client.Value = contrat_VenteEditItemViewModel.List_Client.FirstOrDefault(x => (x?.Identifiant ?? 0) == (client?.Identifiant ?? 0));
					contrat_VenteEditItemViewModel.Statut_Contrat.Value = contrat_VenteEditItemViewModel.List_Statut_Contrat.FirstOrDefault(x => x.Identifiant == 1);

					contrat_VenteEditItemViewModel.Date_Debut.Value = Date_Debut;
					contrat_VenteEditItemViewModel.Date_Fin.Value = Date_Fin;
					contrat_VenteEditItemViewModel.Libelle.Value = "Tarif SELLEVIO au " + Date_Debut.ToString("dd/MM/yyyy");

					if (await contrat_VenteEditItemViewModel.LazyViewModel.AutoNavigateAsync())
					{
						contrat_VenteEditItemViewModel.IsLoading = true;
						Task.Delay(waitingTimeInMs).Wait();
						await contrat_VenteEditItemViewModel.GenerateTarifCommandAsync(this, true);
						Task.Delay(waitingTimeInMs).Wait();

						if (!isDebug)
						{
							if ((contrat_VenteEditItemViewModel?.Has_Detail_Version1 ?? false) && (await contrat_VenteEditItemViewModel.ValidateAsFuncAsync()) == false)
							{
								MessageBoxService.Current.ShowMessageBoxInformation("Erreur dans la sauvegarde de ce contrat, merci de le terminer à la main et de relancer la génération pour continuer", true);
								crash = true;
								contrat_VenteEditItemViewModel.IsLoading = false;
							}
							else
								nbElementsSaved++;
						}
						else
						{
							watch.Stop();
							MessageBoxService.Current.ShowMessageBoxInformation("Génération en " + watch.Elapsed.Humanize(), true);
						}
					}
				}
				catch (Exception ex)
				{
					var _error = ex;
					MessageBoxService.Current.ShowMessageBoxInformation("Erreur dans la génération de ce contrat : " + ex.Message, true);
					crash = true;
				}
			}, false);

		// Reports how many contracts were counted, including those kept without a version-1
		// validation.
		MessageBoxService.Current.ShowMessageBoxInformation(nbElementsSaved + "contrat(s) généré(s)", true);
	}
	}
}
