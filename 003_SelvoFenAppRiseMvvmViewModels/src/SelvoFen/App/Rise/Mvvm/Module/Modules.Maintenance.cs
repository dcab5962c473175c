/*
 * Builds the administration maintenance entries shown in the application's module list, each one
 * visible only while the connected user's Matricule equals "ADMIN01". One entry opens the upgrade
 * page through its view model type. The other three run a handler when clicked: one recalculates
 * day counts for a chosen year, one creates a new set of carrier rates for a date range from the
 * latest existing ones, and one raises supplier purchase prices for selected articles. Each
 * handler first shows a dialog view model, continues only when its Result is true, and saves
 * through the DataAccessService stores.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Diagnostics;
using System.Management;
using System.Net.NetworkInformation;
using System.Windows.Controls;
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists.Base;
using ReactiveUI;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.Entities.Base;
using Microsoft.Win32;
using Telerik.Windows.Controls;
using Console = System.Diagnostics.Debug;
using System.Windows;
using System.Windows.Forms;
using FluentFTP;
using SelvoFen.Extensions;
using Newtonsoft.Json;
using FontAwesome.Sharp;
using FontAwesome.WPF;
using Action = System.Action;
using Color = System.Windows.Media.Color;
using Path = System.IO.Path;

#pragma warning disable 4014

namespace SelvoFen.App.Rise.Mvvm.Module
{
	public static partial class Modules
	{
		/// <summary>
		/// An iterator property: every enumeration runs the getter again and builds new Module
		/// instances, yielded in the order written here.
		/// </summary>
		public static IEnumerable<Module> List
		{
			get
			{
				#region ADMINISTRATION

				#region ONLY_ADMIN

				#region MISE_A_JOUR

				// This entry passes a view model type and no handler, so clicking it opens a page;
				// the isVisible lambda reads the connected user each time it is evaluated, not
				// once at construction.
				yield return new Module("Maintenance de la version",
										  "pack://application:,,,/Rise.App.Mvvm;component/Images/Page_image/page_update.png",
										  FontAwesomeIcon.Cogs,
										  22,
										  "#CE9637",
										  "CE9637",
										  "#CE9637",
										  typeof(UpgradePageViewModel),
										  ModuleGroup_Enum.MAINTENANCE,
										  isVisible: () => ShellViewModel.Current.ConnectedUser.Matricule == "ADMIN01");

				yield return new Module("Recalcul des jours",
										  "pack://application:,,,/Rise.App.Mvvm;component/Images/Page_image/page_update.png",
										  FontAwesomeIcon.Cogs,
										  22,
										  "#CE9637",
										  "CE9637",
										  "#CE9637",
										  functionToRunWhenClick: async (module) =>
																   {
																	   AskDatesWindowViewModel askdate = new AskDatesWindowViewModel("Merci de saisir l'année à calculer", true);
																	   await askdate.ShowTheWindow();
																	   // The year comes from the dialog's Date_Debut; the
																	   // flyout appears only when the store call returns
																	   // true, so a cancelled dialog or a false return
																	   // shows nothing.
																	   if (askdate.Result) if (await DataAccessService.Current.SalarieDataStore.Recalcul_Nb_Jr_N1Async(askdate?.Date_Debut.Year ?? DateTime.Now.Year)) FlyoutService.Current.ShowFlyout(string.Empty, "Le calcul a commencé");
																   },
										  ModuleGroup_Enum.MAINTENANCE,
										  isVisible: () => ShellViewModel.Current.ConnectedUser.Matricule == "ADMIN01");

				yield return new Module("Générer le tarif transporteur pour date donnée",
									 "pack://application:,,,/Rise.App.Mvvm;component/Images/Page_image/page_update.png",
									 FontAwesomeIcon.Cogs,
									 22,
									 "#CE9637",
									 "CE9637",
									 "#CE9637",
									 functionToRunWhenClick: async (module) =>
															 {

																 // The dialog collects the date range, the carrier,
																 // the markup amount and whether that markup is a
																 // percentage (true) or a fixed amount added to each
																 // price.
																 AskInformationsMAJ_Tarif_TransporteurWindowViewModel vm = new AskInformationsMAJ_Tarif_TransporteurWindowViewModel();
																 await vm.ShowTheWindow();
																 if (vm.Result) {
																	 DateTime debut = vm.Date_Debut.Value;
																	 DateTime fin = vm.Date_Fin.Value;
																	 Vue_Transporteur_List transporteur = vm.Transporteur.Value;
																	 double variation = vm.Majoration.Value;
																	 bool type_variation = vm.Type_Majoration.Value;

																	 string errormessage = string.Empty;

																	 // All existing rates of the carrier are loaded once;
																	 // every later check, the archiving step and the
																	 // template choice work on this sequence.
																	 IEnumerable<Tarif_Transport> tarifsold = await DataAccessService.Current.TransporteurDataStore.GetTarif_TransportsNoViewAsync(transporteur);
																	 // Rejects a range ending on or before the start of
																	 // an existing rate; for example, if a rate starts on
																	 // 01/07 and fin is 30/06 or later, the run stops
																	 // before anything is saved.
																	 if (tarifsold.Any(x => x.Date_Validite >= fin)) {
																		 Tarif_Transport tarifexlus = tarifsold.FirstOrDefault(x => x.Date_Validite >= fin);
																		 MessageBoxService.Current.ShowMessageBoxInformation("Vous ne pouvez pas créer un tarif anterieur aux tarifs existants de ce transporteur  (Ex: " + tarifexlus.Libelle_Depart + " => " + tarifexlus.Libelle_Arrivee + " valable du " + tarifexlus.Date_Validite.ToString("dd/MM/yyyy") + " au " + tarifexlus.Date_Validite_Fin.ToString("dd/MM/yyyy") + ")", true);
																		 return;
																	 }
																	 // Rejects a new range that fully contains an
																	 // existing rate, a case the overlap test does
																	 // not match.
																	 if (tarifsold.Any(x => x.Date_Validite >= debut && x.Date_Validite_Fin <= fin)) {
																		 Tarif_Transport tarifexlus = tarifsold.FirstOrDefault(x => x.Date_Validite >= debut && x.Date_Validite_Fin <= fin);
																		 MessageBoxService.Current.ShowMessageBoxInformation("Vous ne pouvez pas créer un tarif dont les dates englobent un tarif existant pour ce transporteur (Ex: " + tarifexlus.Libelle_Depart + " => " + tarifexlus.Libelle_Arrivee + " valable du " + tarifexlus.Date_Validite.ToString("dd/MM/yyyy") + " au " + tarifexlus.Date_Validite_Fin.ToString("dd/MM/yyyy") + ")", true);
																		 return;
																	 }
																	 // A rate overlaps when it covers debut or covers
																	 // fin, both bounds inclusive; for example, a rate
																	 // from 01/01 to 31/12 overlaps a new range starting
																	 // 01/06. This Where is deferred, so it is evaluated
																	 // again each time tarifsexclus is enumerated.
																	 IEnumerable<Tarif_Transport> tarifsexclus =
																		 tarifsold.Where(x => (x.Date_Validite <= debut && x.Date_Validite_Fin >= debut) || (x.Date_Validite <= fin && x.Date_Validite_Fin >= fin));
																	 if (tarifsexclus.Any()) {
																		 Tarif_Transport tarifexlus = tarifsexclus.FirstOrDefault(x => (x.Date_Validite <= debut && x.Date_Validite_Fin >= debut) || (x.Date_Validite <= fin && x.Date_Validite_Fin >= fin));
																		 // Accepting archives the overlapping rates so that
																		 // they end the day before the new range begins;
																		 // refusing leads to the question at the else branch
																		 // instead.
																		 if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Il existe déjà un tarif sur cet intervalle de temps pour ce transporteur (Ex: " + tarifexlus.Libelle_Depart + " => " + tarifexlus.Libelle_Arrivee + " valable du " + tarifexlus.Date_Validite.ToString("dd/MM/yyyy") + " au " + tarifexlus.Date_Validite_Fin.ToString("dd/MM/yyyy") + ")" + Environment.NewLine + "Souhaitez vous les archiver à la date du " + debut.AddDays(-1).ToString("dd/MM/yyyy") + "?", true)) {
																			 // A rate that overlaps and starts on or after debut
																			 // cannot end on debut minus one day, because its end
																			 // would then fall before its start; for example, a
																			 // rate starting exactly on debut and running past
																			 // fin reaches this check.
																			 if (tarifsexclus.Any(x => x.Date_Validite >= debut)) {
																				 MessageBoxService.Current.ShowMessageBoxInformation("Impossible d'archiver au " + debut.AddDays(-1).ToString("dd/MM/yyyy") + " un tarif de ce transporteur qui commence à partir du " + debut.ToString("dd/MM/yyyy"), true);
																				 return;
																			 }
																			 // Each overlapping rate gets the day before debut as
																			 // its end date and is saved; a chat record is
																			 // generated only for a successful update, linked
																			 // through the id returned in Item2.
																			 foreach (Tarif_Transport te in tarifsold.Where(x => (x.Date_Validite <= debut && x.Date_Validite_Fin >= debut) || (x.Date_Validite <= fin && x.Date_Validite_Fin >= fin))) {
																				 te.Date_Validite_Fin = debut.AddDays(-1);
																				 Tuple<bool, long> savet = await DataAccessService.Current.Tarif_TransportDataStore.UpdateEntityAsync(te);
																				 if (savet.Item1) await ChatGenerator.GenerateAndInsertChatAutomatic("Archivage Auto suite MAJ Tarif", savet.Item2, (chat, id) => chat.Tarif_Transport = id);
																			 }
																		 } else if (!MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Voulez-vous continuer l'augmentation sur les autres tarifs éligibles", true)) {
																			 // Declining to continue stops the run; continuing
																			 // keeps the overlapping rates as they are, and the
																			 // loop below skips them.
																			 return;
																		 }
																	 }

																	 // Takes the latest end date among rates that overlap
																	 // neither boundary; those rates are the template for
																	 // the new ones. If every rate overlaps a boundary,
																	 // or the carrier has none, there is no template and
																	 // the run stops with a message.
																	 Tarif_Transport modele = tarifsold.Where(x => !(x.Date_Validite <= debut && x.Date_Validite_Fin >= debut) && !(x.Date_Validite <= fin && x.Date_Validite_Fin >= fin)).OrderByDescending(x => x.Date_Validite_Fin).FirstOrDefault();
																	 if (modele == null) {
																		 MessageBoxService.Current.ShowMessageBoxInformation("Aucun tarif de ce transporteur ne peut servir de modèle au nouveau tarif", true);
																		 return;
																	 }
																	 // datemax is the template's end date; every rate
																	 // ending on that same date is copied, which is how
																	 // one date selects a whole set of routes.
																	 DateTime datemax = modele.Date_Validite_Fin;

																	 // The loading flag is cleared in both branches of
																	 // the final report, after the whole loop has run.
																	 ShellViewModel.Current.IsLoading = true;

																	 tarifsold = tarifsold.Where(x => x.Date_Validite_Fin == datemax);
																	 foreach (Tarif_Transport item in tarifsold) {
																		 // Rates that overlap the new range are skipped by
																		 // Identifiant, so they never serve as a template.
																		 if (!tarifsexclus.Any(te => te.Identifiant == item.Identifiant)) {
																			 Tarif_Transport tta = new Tarif_Transport();
																			 tta.Date_Validite = debut;
																			 tta.Date_Validite_Fin = fin;
																			 tta.CP_Arrivee = item.CP_Arrivee;
																			 tta.CP_Depart = item.CP_Depart;
																			 tta.Date_Saisie = DateTime.Now;
																			 // In percentage mode a price of 120 with a variation
																			 // of 5 becomes Math.Round(120 * 1.05, 0) = 126; in
																			 // amount mode it becomes Math.Round(120 + 5) = 125.
																			 // A missing price counts as 0.
																			 tta.Prix_Demi_Palette = type_variation ? Math.Round(item.Prix_Demi_Palette.GetValueOrDefault() * (1 + variation / 100), 0) : Math.Round(item.Prix_Demi_Palette.GetValueOrDefault() + variation);
																			 tta.Libelle_Arrivee = item.Libelle_Arrivee;
																			 tta.Libelle_Depart = item.Libelle_Depart;
																			 tta.Pays_Arrivee = item.Pays_Arrivee;
																			 tta.Pays_Depart = item.Pays_Depart;
																			 tta.Salarie_Saisie = ShellViewModel.Current.ConnectedUser.Identifiant;
																			 tta.Transporteur = item.Transporteur;
																			 Tuple<bool, long> savett = await DataAccessService.Current.Tarif_TransportDataStore.AddEntityAsync(tta);
																			 if (savett.Item1) {
																				 // The price tranches are read from the template rate
																				 // and attached to the new rate through the id
																				 // returned by AddEntityAsync, with each tranche
																				 // price raised by the same rule.
																				 IEnumerable<Vue_Tarif_Transport_Tranche_List> temp = await DataAccessService.Current.Tarif_TransportDataStore.GetTarif_Transport_TranchesAsync(item);
																				 foreach (Vue_Tarif_Transport_Tranche_List it in temp) {
																					 Tarif_Transport_Tranche ttt = new Tarif_Transport_Tranche();
																					 ttt.Tarif_Transport = savett.Item2;
																					 ttt.Nombre_Palette = it.Nombre_Palette;
																					 ttt.Prix = type_variation ? Math.Round(it.Prix.GetValueOrDefault() * (1 + variation / 100), 0) : Math.Round(it.Prix.GetValueOrDefault() + variation);
																					 Tuple<bool, long> saveto = await DataAccessService.Current.Tarif_Transport_TrancheDataStore.AddEntityAsync(ttt);
																					 if (!saveto.Item1) {
																						 // Messages are joined with a line break only after
																						 // the first one, so the final text never starts with
																						 // an empty line.
																						 errormessage += (errormessage == string.Empty ? string.Empty : Environment.NewLine) + "Erreur lors de la sauvegarde d'un tarif Transport tranche.";
																					 }
																				 }
																			 } else {
																				 // If the rate itself fails to save, none of its
																				 // tranches are copied.
																				 errormessage += (errormessage == string.Empty ? string.Empty : Environment.NewLine) + "Erreur lors de la sauvegarde d'un tarif Transport.";
																			 }
																		 }
																	 }

																	 // An empty errormessage means every rate and tranche
																	 // save succeeded.
																	 if (errormessage == string.Empty) {
																		 ShellViewModel.Current.IsLoading = false;
																		 MessageBoxService.Current.ShowMessageBoxInformation("La génération du nouveau tarif s'est déroulée sans erreur", true);
																	 } else {
																		 ShellViewModel.Current.IsLoading = false;
																		 MessageBoxService.Current.ShowMessageBoxInformation(errormessage, true);
																	 }
																 }
															 },
									 ModuleGroup_Enum.MAINTENANCE,
									 isVisible: () => ShellViewModel.Current.ConnectedUser.Matricule == "ADMIN01");

				yield return new Module("MAJ de prix, pour date donnée",
									 "pack://application:,,,/Rise.App.Mvvm;component/Images/Page_image/page_update.png",
									 FontAwesomeIcon.Cogs,
									 22,
									 "#CE9637",
									 "CE9637",
									 "#CE9637",
									 functionToRunWhenClick: async (module) =>
															 {
																 // The dialog provides a start date, the markup, its
																 // type and a list of articles, each with a Selected
																 // flag.
																 AskInformationsMAJ_Tarif_FournisseurWindowViewModel vm = new AskInformationsMAJ_Tarif_FournisseurWindowViewModel();
																 await vm.ShowTheWindow();
																 if (vm.Result) {
																	 // This second confirmation is required because
																	 // prices still running are closed before new ones
																	 // are added.
																	 if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Cette action va archiver les prix en cours sur les articles sélectionnés pour définir un nouveau tarif, êtes vous sûr de vouloir continuer?", true)) {
																		 double variation = vm.Majoration.Value;
																		 bool type_variation = vm.Type_Majoration.Value;

																		 string errormessage = string.Empty;

																		 // Only the articles ticked in the dialog are
																		 // processed, one at a time and in list order.
																		 foreach (Vue_Article_List article in vm.List.Where(arti => arti.Selected).Select(arti => arti.Item)) {

																			 // Only the latest purchase price of the article is
																			 // read and compared with the new start date.
																			 Vue_Prix_Achat_Article_List pPrix = await DataAccessService.Current.Prix_Achat_ArticleDataStore.GetItemOfArticleLastAsync(article.Identifiant);
																			 if (pPrix != null) {
																				 // The comparison is strict, so a latest price
																				 // starting on the new start date itself is reported
																				 // as an error and left unchanged.
																				 if (pPrix.Date_Debut < vm.Date_Debut.Value) {
																					 // Only an open-ended latest price is closed on the
																					 // day before the new start; a latest price that
																					 // already has an end date keeps it, and a new price
																					 // is still added.
																					 if (pPrix == null || pPrix.Date_Fin == null) {
																						 pPrix.Date_Fin = vm.Date_Debut.Value.AddDays(-1);
																						 Tuple<bool, long> savet = await DataAccessService.Current.Prix_Achat_ArticleDataStore.UpdateEntityAsync(pPrix);
																						 if (!savet.Item1) {
																							 errormessage += Environment.NewLine + @"Erreur de sauvegarde lors de l'archivage du dernier prix sur l'article " + article.Code_Article + @". Veuillez contacter l'administrateur";
																						 }
																					 }
																					 Vue_Prix_Achat_Article_List nPrix = new Vue_Prix_Achat_Article_List();
																					 nPrix.Identifiant = 0;
																					 nPrix.Article = article.Identifiant;
																					 // Percentage mode computes Montant * (100 +
																					 // variation) / 100 with no rounding, so 80 with a
																					 // variation of 10 gives 88; amount mode adds the
																					 // variation directly.
																					 nPrix.Montant = type_variation ? (pPrix.Montant * (100 + variation)) / 100 : pPrix.Montant + variation;
																					 nPrix.Date_Debut = vm.Date_Debut.Value;
																					 Tuple<bool, long> save = await DataAccessService.Current.Prix_Achat_ArticleDataStore.AddEntityAsync(nPrix);
																					 if (!save.Item1) {
																						 errormessage += Environment.NewLine + @"Erreur de sauvegarde lors de la mise à jour l'article " + article.Code_Article + @". Veuillez contacter l'administrateur";
																					 }
																				 } else {
																					 // Articles reported here or in the branch below get
																					 // no new price and no archiving.
																					 errormessage += Environment.NewLine + @"Impossible de mettre à jour l'article " + article.Code_Article + @" car son dernier prix à une date de début superieur à votre date de début de tarif";
																				 }
																			 } else {
																				 errormessage += Environment.NewLine + @"Impossible de mettre à jour l'article " + article.Code_Article + @" car il ne possède aucun prix à majoré";
																			 }
																		 }
																		 // The summary is shown even when some articles
																		 // failed; each error line starts with its own line
																		 // break, so the text after the header lists one
																		 // article per line.
																		 MessageBoxService.Current.ShowMessageBoxInformation(@"Fin de la MAJ des prix." + Environment.NewLine + errormessage, true);
																	 }
																 }
															 },
									 ModuleGroup_Enum.MAINTENANCE,
									 isVisible: () => ShellViewModel.Current.ConnectedUser.Matricule == "ADMIN01");

				#endregion
				#endregion
				#endregion
			}
		}
	}
}
