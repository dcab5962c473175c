/*
 * Supplies the sales-contract edit view model with its commands and with the loading of its lookup
 * lists, foreign keys and versioned detail lines. Every command is built the same way: a public
 * ReactiveCommand property, an async void handler, and an Initialize method that calls
 * Command.Create. InitializeMoreCommands calls each of those Initialize methods, so a new command
 * must also be added there. Most line-level commands act on Contrat_Vente_Contenu_Selectionne and
 * do nothing when no line is selected. AddArticleCommand is the heavy path: each article picked in
 * Select_ArticleViewModel.Current becomes a new priced detail line, with one cost-price entry per
 * contract transport, inserted at the top of Details.
 */
using DynamicData;
using FontAwesome.Sharp;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Extensions;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls.CoolChoice_Client_Depot_AdresseWindowViewModel;
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.Strings.Enums;
using SelvoFen.Strings.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{


	public partial class Contrat_VenteEditItemViewModel : BaseContratEditItemViewModel<Contrat_Vente>
	{
		#region === LISTS ===
		/// <summary>
		/// Holds the contract's detail lines for version 6 as a verifiable field over a
		/// BindingList. Initialize_2_NNAsync_Versions6a10 fills it. Versions 7 to 10 below follow
		/// the same shape. Because [Reactive] raises a notification only when the property itself
		/// is reassigned, adding or removing rows in the BindingList does not go through it.
		/// </summary>
		[Reactive] public Verifications.VerificationField<BindingList<Detail_Contrat_VenteItemViewModel>> Details_Version6 { get; set; } = new Verifications.VerificationField<BindingList<Detail_Contrat_VenteItemViewModel>>();
		/// <summary>
		/// Each version list has a paired flag like this one. It is a plain reactive bool and
		/// nothing in this piece reads or writes it.
		/// </summary>
		[Reactive] public bool Details_Version6_Selected { get; set; }
		[Reactive] public Verifications.VerificationField<BindingList<Detail_Contrat_VenteItemViewModel>> Details_Version7 { get; set; } = new Verifications.VerificationField<BindingList<Detail_Contrat_VenteItemViewModel>>();
		[Reactive] public bool Details_Version7_Selected { get; set; }
		[Reactive] public Verifications.VerificationField<BindingList<Detail_Contrat_VenteItemViewModel>> Details_Version8 { get; set; } = new Verifications.VerificationField<BindingList<Detail_Contrat_VenteItemViewModel>>();
		[Reactive] public bool Details_Version8_Selected { get; set; }
		[Reactive] public Verifications.VerificationField<BindingList<Detail_Contrat_VenteItemViewModel>> Details_Version9 { get; set; } = new Verifications.VerificationField<BindingList<Detail_Contrat_VenteItemViewModel>>();
		[Reactive] public bool Details_Version9_Selected { get; set; }
		[Reactive] public Verifications.VerificationField<BindingList<Detail_Contrat_VenteItemViewModel>> Details_Version10 { get; set; } = new Verifications.VerificationField<BindingList<Detail_Contrat_VenteItemViewModel>>();
		[Reactive] public bool Details_Version10_Selected { get; set; }
		#endregion

		#region === FKs ===
		/// <summary>
		/// Lookup lists for the foreign-key pickers. Initialize_0_LoadListsAsync loads List_Client
		/// and List_Depot. Initialize_1_FKAsync reads List_Adresse_Entreprise to resolve the saved
		/// delivery address.
		/// </summary>
		[Reactive] public List<Vue_Depot_List> List_Depot { get; set; }
		[Reactive] public List<Vue_Client_List_Light> List_Client { get; set; }
		[Reactive] public List<Vue_Adresse_Entreprise_List> List_Adresse_Entreprise { get; set; }
		/// <summary>
		/// Initialize_0_LoadListsAsync fills this directly with three translated labels, not
		/// through a load task.
		/// </summary>
		[Reactive] public List<string> List_Libelle_Tranche { get; set; }
		#endregion

		#region == COMMANDS ==
		/// <summary>
		/// Collapses the calculator panel by setting HideCalculator to true.
		/// DevelopperCalculatorCommand does the reverse.
		/// </summary>
		public ReactiveCommand<object, Unit> ReduireCalculatorCommand { get; private set; }
		private async void ReduireCalculatorCommandAsync(object sender)
		{
			HideCalculator = true;
		}
		private void InitializeReduireCalculatorCommand()
		{
			ReduireCalculatorCommand = Command.Create(ReduireCalculatorCommandAsync, this);
		}

		public ReactiveCommand<object, Unit> NewVersionCommand { get; private set; }
		/// <summary>
		/// Acts only when the last code template's Etat is exactly "Validé". A null TemplateManager
		/// or Last_CodeTemplate makes the check false, so nothing happens. A validated contract is
		/// frozen into a new version record, and the current contract takes a new code.
		/// </summary>
		private async void NewVersionCommandAsync(object sender)
		{
			// Cette version est validée ?
			if (TemplateManager?.Last_CodeTemplate?.Etat == "Validé")
			{
				// je créé une version de ce contrat
				var _new = new Contrat_VenteItemViewModel(AssociatedItem, "Versions");
				// The copy must take Code, Client and Depot before Code is overwritten two lines
				// below. Otherwise the archived version would carry the new code.
				_new.Code.Value = Code.Value;
				_new.Client.Value = Client.Value;
				_new.Depot.Value = Depot.Value;
				// The copy is validated before its AssociatedItem identifier is read for the
				// detail lines. If it still has no AssociatedItem afterwards, the lines are linked
				// to 0.
				await _new.ValidateAsync();
				// The current contract gets a fresh code from the template manager, which is
				// passed this, 1 and false.
				Code.Value = await TemplateManager.ApplyTemplateAsync(this, 1, false);
				// Each current line is cloned into a new detail with no associated item. It gets
				// the calculation values and ImportClientWeek of the source, is recalculated, and
				// is created through WaitResult rather than await.
				foreach (Detail_Contrat_VenteItemViewModel detail in Contrat_Vente_Contenu)
				{
					Detail_Contrat_VenteItemViewModel new_detail = new Detail_Contrat_VenteItemViewModel(null, "Contrat_Vente_Contenu", false);
					new_detail.CopyCalculFrom(detail);
					new_detail.Contrat_Vente = _new.AssociatedItem?.Identifiant ?? 0;
					new_detail.ImportClientWeek.Value = detail.ImportClientWeek.Value;
					// The template import flag mirrors the line's own validation state. Calculer
					// runs after the import, so the import's values are part of the calculation.
					if (new_detail.Is_Validated())
						new_detail.Import_MPTemplate(true);
					else
						new_detail.Import_MPTemplate(false);
					new_detail.Calculer();
					new_detail.Create().WaitResult();
				}
			}
		}
		private void InitializeNewVersionCommand()
		{
			NewVersionCommand = Command.Create(NewVersionCommandAsync, this);
		}

		public ReactiveCommand<object, Unit> RemoveContenuCommand { get; private set; }
		private async void RemoveContenuCommandAsync(object sender)
		{
			// Removes the selected line from Details and passes Details_Removed so the removal can
			// be tracked. The direct cast throws InvalidCastException if Details_Removed.Value is
			// not a List of detail view models.
			Details.Value.TryToRemove(Contrat_Vente_Contenu_Selectionne, (List<Detail_Contrat_VenteItemViewModel>)Details_Removed.Value);
		}
		private void InitializeRemoveContenuCommandCommand()
		{
			RemoveContenuCommand = Command.Create(RemoveContenuCommandAsync, this);
		}

		public ReactiveCommand<object, Unit> DevelopperCalculatorCommand { get; private set; }
		private async void DevelopperCalculatorCommandAsync(object sender)
		{
			// Task.Delay(0) returns an already completed task, so the handler continues
			// synchronously and shows the calculator at once.
			await Task.Delay(0);
			HideCalculator = false;
		}
		private void InitializeDevelopperCalculatorCommandCommand()
		{
			DevelopperCalculatorCommand = Command.Create(DevelopperCalculatorCommandAsync, this);
		}

		public ReactiveCommand<object, Unit> AjouterTranchesCommand { get; private set; }
		private async void AjouterTranchesCommandAsync(object sender)
		{
			// A null selection falls back to Task.CompletedTask, so the command is a no-op.
			// AjouterCamionTrancheCommand below calls the same method with true.
			await (Contrat_Vente_Contenu_Selectionne?.AjouterCamionTrancheAsync() ?? Task.CompletedTask);
		}
		private void InitializeAjouterTranchesCommand()
		{
			AjouterTranchesCommand = Command.Create(AjouterTranchesCommandAsync, this);
		}

		public ReactiveCommand<object, Unit> AjouterCamionTrancheCommand { get; private set; }
		private async void AjouterCamionTrancheCommandAsync(object sender)
		{
			await (Contrat_Vente_Contenu_Selectionne?.AjouterCamionTrancheAsync(true) ?? Task.CompletedTask);
		}
		private void InitializeAjouterCamionTrancheCommand()
		{
			AjouterCamionTrancheCommand = Command.Create(AjouterCamionTrancheCommandAsync, this);
		}

		public ReactiveCommand<object, Unit> RecalculCommand { get; private set; }
		private async void RecalculCommandAsync(object sender)
		{
			await Task.Delay(0);
			// Recalculates every value of the selected line only. The other lines are left alone.
			await (Contrat_Vente_Contenu_Selectionne?.Recalcul_AllAsync() ?? Task.CompletedTask);
		}
		private void InitializeRecalculCommand()
		{
			RecalculCommand = Command.Create(RecalculCommandAsync, this);
		}

		public ReactiveCommand<object, Unit> AddArticleCommand { get; private set; }
		private async void AddArticleCommandAsync(object sender)
		{
			// s'il n'y a pas de dépot, pas de client et pas d'adresse de livraison, l'utilisateur n'y a pas droit
			if (IsContrat_Global.Value == false)
			{
				// && binds tighter than ||, so this reads as: no address and no forced
				// destination, or no client, or no depot. A null Dep_Client_Force counts as empty.
				// For example, a contract with an address and a client but no depot still gets the
				// message.
				if (Adresse_Entreprise.Value == null && (Dep_Client_Force.Value??string.Empty) == string.Empty || Client.Value == null || Depot.Value == null)
				{
					Services.MessageBoxService.Current.ShowMessageBoxInformation("Merci de choisir un dépot, un client et une adresse de livraison avant de rajouter un produit dans votre tarif pour un client", true);
					return;
				}
			}

			if (IsContrat_Global.Value == true)
			{
				// A global contract needs only a depot. The client and address checks above are
				// skipped for it.
				if (Depot.Value == null)
				{
					Services.MessageBoxService.Current.ShowMessageBoxInformation("Merci de choisir un dépot avant de rajouter un produit dans votre tarif pour un contrat global", true);
					return;
				}
			}
			// A "Retour" transport is added first if none has that exact label. An empty transport
			// list also triggers it, because All returns true on an empty sequence.
			if (Contrat_Vente_Transports.All(x=>x.Libelle.Value != "Retour"))
			{
				await Add_RetourAsync();
			}

			// je récupère le retour

			Detail_Contrat_VenteItemViewModel _new;
			Vue_Contrat_Vente_Contenu_List villeRouenRecup;
			Vue_Contrat_Vente_Contenu_List retour;
			// The using has no braces, so only the next statement runs inside the Begin scope. All
			// the per-article queries below run outside it. The return row is looked up with
			// article 0 for the depot's town.
			using (DataAccessService.Current.Begin())
				retour = await DataAccessService.Current.Contrat_Vente_ContenuDataStore.GetRetourContratGlobalAsync(0, Depot.Value.Ville);
			
			// When nothing was picked, the method ends after the return lookup. The ToList
			// snapshot lets the loop run even if the selection collection changes during the
			// awaits.
			if (Select_ArticleViewModel.Current != null)
			{
				foreach (var articleId in Select_ArticleViewModel.Current.Articles_Selected.ToList())
				{
					// A per-article recovery row is looked up for the depot's town. It is used
					// only when the pick has AlwaysUseVilleRouen set.
					villeRouenRecup = await DataAccessService.Current.Contrat_Vente_ContenuDataStore.GetRetourContratGlobalAsync(articleId.Article.Value.Identifiant, Depot.Value.Ville);
					// The default FAF is fetched on every iteration. It is used at the FAF step
					// when the pick has no Type_Faf of its own.
					var defaultFAF = await DataAccessService.Current.Vue_FAFDataStore.GetViewItemAsync("FAF");
					// New lines start inactive and bound to this contract, with 0 as the contract
					// id when AssociatedItem is null.
					_new = new Detail_Contrat_VenteItemViewModel(AssociatedItem, "Contrat_Vente_Contenu", true);
					_new.Actif.Value = false;
					_new.Contrat_Vente = AssociatedItem?.Identifiant ?? 0;
					// A missing return row leaves the line's Retour at its default rather than
					// setting it to null.
					if (retour != null)
						_new.Retour.Value = retour;
					_new.Article = articleId.Article.Value.Identifiant;
					await _new.Prix_Achat_HT_Introuvable_FromNullAsync(_new.Article.Value);
					// When the flag is set and no recovery row exists, one is built locally. Its
					// Recuperation comes from GetRecup, its Identifiant is 0 and its Code is the
					// article code.
					if (articleId.AlwaysUseVilleRouen.Value)
						villeRouenRecup ??= new Vue_Contrat_Vente_Contenu_List() { Recuperation = await GetRecup(_new.Article.Value), Identifiant = 0, Code = articleId.Article.Value.Code };
					if (articleId.AlwaysUseVilleRouen.Value && villeRouenRecup != null)
						_new.Recuperation.Value = villeRouenRecup;
					// The article master data is copied into the line. HT_Colis and Prix_Colis
					// both take the article's Prix_Colis, and POIDS_COLIS and Poids_Net_Colis both
					// take its net package weight.
					_new.Packing.Value = articleId.Article.Value.Packing;
					// A grammage set on the pick overrides the article's. The cast to int drops
					// any fraction, so 250.7 becomes 250.
					if (articleId.MyGrammage.Value is not null)
						_new.Grammage.Value = (int)articleId.MyGrammage.Value;
					else
						_new.Grammage.Value = (int)articleId.Article.Value.Grammage;
					_new.Nettoyage.Value = articleId.Article.Value.Nettoyage;
					_new.Remarque.Value = articleId.Remarque.Value;
					_new.Code_Variete.Value = articleId.Article.Value.Code_Variete;
					_new.Espagne.Value = articleId.Article.Value.Espagne;
					_new.Origine.Value = articleId.Article.Value.Origine;
					_new.Code_DLUO.Value = articleId.Article.Value.DLUO;
					_new.Code_Cat_Var.Value = articleId.Article.Value.Categorie;
					_new.Taille_Max.Value = articleId.Article.Value.Taille_Max;
					_new.Taille_Min.Value = articleId.Article.Value.Taille_Min;
					_new.Calibre.Value = articleId.Article.Value.Calibre;
					_new.Calibre_Max.Value = articleId.Article.Value.Calibre_Max;
					_new.Calibre_Min.Value = articleId.Article.Value.Calibre_Min;
					_new.Piece_Par_Colis.Value = articleId.Article.Value.Piece_Par_Colis.Value;
					_new.Libelle_2.Value = articleId.Article.Value.Libelle2;
					_new.Article_Type_Colis.Value = articleId.Article.Value.Type_Colis;
					_new.Article_Type_Produit.Value = articleId.Article.Value.Type_Produit;
					_new.Poids_Net_Colis.Value = articleId.Article.Value.Poids_Net_Colis;
					_new.Palox.Value = articleId.Article.Value.Palox;
					_new.Prix_Colis.Value = articleId.Article.Value.Prix_Colis;
					_new.Colis_Par_Palox.Value = articleId.Article.Value.Colis_Par_Palox;
					_new.Piece_Par_Palox.Value = articleId.Article.Value.Piece_Par_Palox;
					_new.HT.Value = articleId.Article.Value.Prix_Kgs_HT;
					_new.HT_Palox.Value = articleId.Article.Value.Prix_Palox_Kgs_HT;
					_new.HT_Colis.Value = articleId.Article.Value.Prix_Colis;
					_new.POIDS_COLIS.Value = articleId.Article.Value.Poids_Net_Colis;
					_new.Taux_Tva.Value = articleId.Article.Value.Taux_Tva;
					_new.Taux_Douane.Value = articleId.Article.Value.Taux_Douane;
					// The comparison is an exact, case-sensitive string match. An assortment of
					// "gnpfl" gives false.
					_new.GNPFL.Value = articleId.Article.Value.Assortiment == "GNPFL";
					// Any non-null IGP_Bio value, whatever it holds, marks the line; Bio below
					// uses the same test.
					_new.IGP_Bio.Value = articleId.Article.Value.IGP_Bio is not null ? true : false;
					_new.Assortiment.Value = articleId.Article.Value.Assortiment;
					_new.IGP.Value = articleId.Article.Value.IGP;
					#region PRIX D'ACHAT CALCUL
							#region BLOC 1
					_new.IGP_Coef.Value = (await DataAccessService.Current.Contrat_Vente_Contenu_IGPDataStore.GetSpecifiqueAsync(_new.IGP.Value)).Coef;
					_new.Poids_Colis.Value = articleId.Article.Value.Poids_Net_Colis;
					// For Swiss clients (Country "CH") the manual price starts from Prix_Kgs_CH,
					// and for all others from Prix_Kgs. A null client, as on a global contract,
					// takes Prix_Kgs.
					if (Client.Value?.Country == "CH")
						_new.Modification_Manuelle.Value = _new.Prix_Kgs_CH;
					else
						_new.Modification_Manuelle.Value = _new.Prix_Kgs;
					_new.Bio = articleId.Article.Value.IGP_Bio is null?false: true;
					_new.Valeur_Forcee.Value = true;
					_new.Tarif_Ferme_Depuis.Value = articleId.Tarif_Ferme_Depuis.Value;
					_new.Tarif_Ferme_Jusqua.Value = articleId.Tarif_Ferme_Jusqua.Value;
					_new.AnFrFilter = articleId.AnFrFilter.Value;
					_new.FamilleFilter = articleId.FamilleFilter.Value;
					_new.CooperativeFilter = articleId.CooperativeFilter.Value;
					// Recovery is manual exactly when the automatic recovery row was not applied,
					// that is, when AlwaysUseVilleRouen is false.
					_new.Recuperation_Manual.Value = articleId.AlwaysUseVilleRouen.Value ? false : true;
							#endregion
							#region BLOC 2
					// The call is not awaited, so the steps below may run before it has finished.
					_new.Prix_Achat_HT_Latest_SpecifiqueAsync();
							#endregion
					#endregion
					#region COUT & FAF DEFAUTS
					_new.Faf.Value = articleId.Type_Faf.Value ?? defaultFAF;
					// Builds one entry per supplementary cost type, named by the type's Code. Its
					// (_, total) pair is computed from the article code and the type id. Entries
					// for the FAF, the parent's costs and each transport's cost price are appended
					// to this same list later.
					List<(string name, (decimal _, decimal total) Index)> all_cout = new List<(string name, (decimal, decimal) Index)>();
					foreach (var cout in forChildrenToOptimize_ListType_Cout_Supplementaire)
					{
						var val = await DataAccessService.Current.Type_Cout_SupplementaireDataStore.GetComputedValueAsync(articleId.Article.Value.Code, cout.Identifiant);
						all_cout.Add((name: cout.Code, Index: val));
					}
					_new.Tableau_Cout_Supplementaire.Value = all_cout;
					#endregion
					_new.Contrat_Vente = AssociatedItem?.Identifiant ?? 0;
					
					// Calculer les valeurs du vologramme
					_new.BIO_Coef.Value = (await DataAccessService.Current.Contrat_Vente_Contenu_BIODataStore.GetSpecifiqueAsync(_new.Assortiment.Value)).Coef;
					_new.IGP_Coef.Value = (await DataAccessService.Current.Contrat_Vente_Contenu_IGPDataStore.GetSpecifiqueAsync(_new.IGP.Value)).Coef;
					// A null client is sent as id 0, and a null manual price as 0.
					_new.CALCUL_HT_BIO.Value= await DataAccessService.Current.Contrat_Vente_Contenu_BIODataStore.GetComputedValueAsync(Client.Value?.Identifiant ?? 0, _new.Modification_Manuelle.Value ?? 0, _new.As_Bio, _new.BIO_Coef.Value);
					_new.CALCUL_HT_IGP.Value = await DataAccessService.Current.Contrat_Vente_Contenu_IGPDataStore.GetComputedValueAsync(Client.Value?.Identifiant ?? 0, _new.Modification_Manuelle.Value ?? 0, _new.CALCUL_HT_BIO.Value, _new.IGP_Coef.Value);
					_new.PRIX_COLIS_CALCULABLE.Value = await DataAccessService.Current.Contrat_Vente_Contenu_PrixKgsDataStore.GetComputedValueAsync(_new.CALCUL_HT_IGP.Value, _new.Poids_Colis.Value);
					_new.POIDS_COLIS_CALCULABLE.Value = await DataAccessService.Current.Contrat_Vente_Contenu_PoidsColisDataStore.GetComputedValueAsync(_new.Poids_Colis.Value);
					_new.HT_Colis_Manual.Value = _new.HT_Colis.Value;
					// Reduction_Palox is not set in this method, so the line's own default
					// applies. A null value counts as 0.
					_new.HT_AVANT_SEUIL_BONUS_HT.Value = await DataAccessService.Current.Contrat_Vente_Contenu_Tarif_HT_FinalDataStore.GetComputedValueAsync(_new.HT_Colis.Value ?? 0, _new.Reduction_Palox.Value ?? 0);
					_new.By_Palox.Value = articleId.By_Palox.Value;

					// One cost-price entry is appended for each transport of the contract. The FAF
					// entry and the parent's cost entries are appended inside this same loop.
					foreach (var transport in Contrat_Vente_Transports)
					{
						// Applies only when the contract-level Faf holds a Vue_FAF_List. A null
						// Montant adds a zero entry, and both tuple parts get the same amount.
						if (Faf.Value is Vue_FAF_List faf)
							_new.Tableau_Cout_Supplementaire.Value.Add(("FAF ", ((decimal)(faf.Montant ?? 0), (decimal)(faf.Montant ?? 0))));
						// The contract's own cost entries are copied with an "@" prefix and a
						// trailing space. The "@Transport" filter below matches on those names.
						foreach (var (name, Index) in Tableau_Cout_Supplementaire.Value)
						{
							_new.Tableau_Cout_Supplementaire.Value.Add(($"@{name} ", Index));
						}
						// camion is the transport coefficient times the rounded-up palox count, or
						// the rounded-up package weight in the other branch. The transport cost is
						// split over camion, and 0 is treated as 1. Example: Coef 2, Palox 1.3,
						// Cout 100 gives ceil 2, camion 4, and a share of 25.
						decimal value;
						decimal val = 0;
						int camion;
						// This branch is priced per palox. The only difference between bouquet and
						// other packaging is the bouquet weighing flat fee. "Bouquet" is matched
						// case-sensitively in the packaging string. The sum is divided by Palox,
						// with 0 replaced by 1. A null Palox makes the division null, so the final
						// ?? 0 sets val to 0.
						if (transport.By_Palox.Value)
						{
							value = _new.Coef_Reval ?? 1;
							camion = transport.Coef.Value * (int)(Math.Ceiling((double)(_new.Palox.Value ?? 0)));
							val = (_new.Conditionnement_Calcule.Temp_ConditionnementString.ToString().Contains("Bouquet") == true ? 
								(_new.HT_Palox.Value ?? 0) +
								(_new.Prix_Cartons ?? 0) +
								(_new.Plaques_Cout ?? 0) +
								(_new.Pesee_Bouquet_Forfait ?? 0) +
								(transport.Cout ?? 0) / (camion == 0 ? 1 : camion) +
								(_new.Conditionnement_Calcule.Cout_Piquage_Stickage ?? 0) +
								(_new.Conditionnement_Calcule.Est_Cout_Cumule(1) == true ? _new.Conditionnement_Calcule.Cout ?? 0 : 0) +
								(_new.Conditionnement_Calcule.Est_Cout_Cumule(2) == true ? _new.Conditionnement_Calcule.Cout ?? 0 : 0) +
								(_new.Conditionnement_Calcule.Est_Cout_Cumule(3) == true ? _new.Conditionnement_Calcule.Cout ?? 0 : 0) +
								(_new.Conditionnement_Calcule.Est_Cout_Cumule(1) == false ? _new.Conditionnement_Calcule.Cout ?? 0 : 0) +
								(_new.Conditionnement_Calcule.Est_Cout_Cumule(2) == false ? _new.Conditionnement_Calcule.Cout ?? 0 : 0) +
								(_new.Conditionnement_Calcule.Est_Cout_Cumule(3) == false ? _new.Conditionnement_Calcule.Cout ?? 0 : 0) 
								:  /* PAS BOUQUET */         (_new.HT_Palox.Value ?? 0) +
																(_new.Prix_Cartons ?? 0) +
																(_new.Plaques_Cout ?? 0) +
																(transport.Cout ?? 0) / (camion == 0 ? 1 : camion) +
																(_new.Conditionnement_Calcule.Cout_Piquage_Stickage ?? 0) +
																(_new.Conditionnement_Calcule.Est_Cout_Cumule(1) == true ? _new.Conditionnement_Calcule.Cout ?? 0 : 0) +
																(_new.Conditionnement_Calcule.Est_Cout_Cumule(2) == true ? _new.Conditionnement_Calcule.Cout ?? 0 : 0) +
																(_new.Conditionnement_Calcule.Est_Cout_Cumule(3) == true ? _new.Conditionnement_Calcule.Cout ?? 0 : 0) +
																(_new.Conditionnement_Calcule.Est_Cout_Cumule(1) == false ? _new.Conditionnement_Calcule.Cout ?? 0 : 0) +
																(_new.Conditionnement_Calcule.Est_Cout_Cumule(2) == false ? _new.Conditionnement_Calcule.Cout ?? 0 : 0) +
																(_new.Conditionnement_Calcule.Est_Cout_Cumule(3) == false ? _new.Conditionnement_Calcule.Cout ?? 0 : 0)) / (_new.Palox.Value !=0 ? _new.Palox.Value: 1) ?? 0;
						}
						else
						{
							// This branch is priced per package weight. BIO cost and BIO price are
							// added only when IGP_Coef is 0. The total is divided by Poids_Colis,
							// with 0 replaced by 1 and null giving val 0. Example: a sum of 12
							// with Poids_Colis 4 gives val 3.
							value = _new.Coef_Reval ?? 1;
							camion = transport.Coef.Value * (int)(Math.Ceiling((double)(_new.Poids_Colis.Value ?? 0)));
							val = (_new.Conditionnement_Calcule.Temp_ConditionnementString.ToString().Contains("Bouquet") == true ?
								((_new.IGP_Coef.Value == 0 ? (_new.Cout_BIO_Calcule ?? 0) + (_new.CALCUL_HT_BIO.Value ?? 0) : 0) +
								(_new.Cout_IGP_Calcule ?? 0) +
								(_new.CALCUL_HT_IGP.Value ?? 0) +
								(_new.Prix_Colis_Calcule ?? 0) +
								(_new.Prix_Cartons ?? 0) +
								(_new.Plaques_Cout ?? 0) +
								(_new.Calcul_Nettoyage ?? 0) +
								(_new.Nombre_Botte_Colis_Calcule ?? 0) +
								(_new.Cout_Grammage_Calcule ?? 0) +
								(_new.Pesee_Bouquet_Forfait ?? 0) +
								(transport.Cout ?? 0) / (camion == 0 ? 1 : camion) +
								(_new.Conditionnement_Calcule.Cout_Piquage_Stickage ?? 0) +
								(_new.Conditionnement_Calcule.Est_Cout_Cumule(1) == true ? _new.Conditionnement_Calcule.Cout ?? 0 : 0) +
								(_new.Conditionnement_Calcule.Est_Cout_Cumule(2) == true ? _new.Conditionnement_Calcule.Cout ?? 0 : 0) +
								(_new.Conditionnement_Calcule.Est_Cout_Cumule(3) == true ? _new.Conditionnement_Calcule.Cout ?? 0 : 0) +
								(_new.Conditionnement_Calcule.Est_Cout_Cumule(1) == false ? _new.Conditionnement_Calcule.Cout ?? 0 : 0) +
								(_new.Conditionnement_Calcule.Est_Cout_Cumule(2) == false ? _new.Conditionnement_Calcule.Cout ?? 0 : 0) +
								(_new.Conditionnement_Calcule.Est_Cout_Cumule(3) == false ? _new.Conditionnement_Calcule.Cout ?? 0 : 0)) :
								/* PAS BOUQUET */   ((_new.IGP_Coef.Value == 0 ? (_new.Cout_BIO_Calcule ?? 0) + (_new.CALCUL_HT_BIO.Value ?? 0) : 0) +
														(_new.Cout_IGP_Calcule ?? 0) +
														(_new.CALCUL_HT_IGP.Value ?? 0) +
														(_new.Prix_Colis_Calcule ?? 0) +
														(_new.Prix_Cartons ?? 0) +
														(_new.Plaques_Cout ?? 0) +
														(_new.Calcul_Nettoyage ?? 0) +
														(_new.Nombre_Botte_Colis_Calcule ?? 0) +
														(_new.Cout_Grammage_Calcule ?? 0) +
														(transport.Cout ?? 0) / (camion == 0 ? 1 : camion) +
														(_new.Conditionnement_Calcule.Cout_Piquage_Stickage ?? 0) +
														(_new.Conditionnement_Calcule.Est_Cout_Cumule(1) == true ? _new.Conditionnement_Calcule.Cout ?? 0 : 0) +
														(_new.Conditionnement_Calcule.Est_Cout_Cumule(2) == true ? _new.Conditionnement_Calcule.Cout ?? 0 : 0) +
														(_new.Conditionnement_Calcule.Est_Cout_Cumule(3) == true ? _new.Conditionnement_Calcule.Cout ?? 0 : 0) +
														(_new.Conditionnement_Calcule.Est_Cout_Cumule(1) == false ? _new.Conditionnement_Calcule.Cout ?? 0 : 0) +
														(_new.Conditionnement_Calcule.Est_Cout_Cumule(2) == false ? _new.Conditionnement_Calcule.Cout ?? 0 : 0) +
														(_new.Conditionnement_Calcule.Est_Cout_Cumule(3) == false ? _new.Conditionnement_Calcule.Cout ?? 0 : 0))) / (_new.Poids_Colis.Value != 0 ? _new.Poids_Colis.Value : 1) ?? 0;
						}
						// Only entries of the parent's cost table whose name contains "@Transport"
						// feed val. A "Retour" transport takes the amount as is; any other
						// transport divides it by value (Coef_Reval, 1 when null). With a
						// percentage markup the amount is first reduced by its margin: 100 at
						// MarginPourcent 0.2 gives 80.
						foreach (var (_name, ind) in Tableau_Cout_Supplementaire.Value)
						{
							// The match is case-sensitive and uses only the first tuple part; the
							// total part is ignored here.
							if (_name.Contains("@Transport"))
							{
								if (transport.UsingMarkupPourcent.Value == false)
								{
									if (transport.Libelle.Value == "Retour")
										val += ind._;
									else
										val += ind._ / value;
								}
								else
								{
									if (transport.Libelle.Value == "Retour")
										val += ind._ - (ind._ * transport.MarginPourcent);
									else
										val += (ind._ - (ind._ * transport.MarginPourcent)) / value ;
								}
							}
						}
						// The entry is named after LibelleContrat, falling back to Libelle, plus
						// Champ_Code_DVAL. Its amount is val / Taux_Tva (2 when null) + val + a
						// margin. The margin is (val / value) × MarginPourcent under percentage
						// markup. Otherwise it is MargeEuros × Palox_PieceUK when added, not per
						// palox and not a fixed coefficient, or MargeEuros when added in any other
						// way, else 0. Example: val 10, Taux_Tva 5, markup 0.2, value 1 gives 2 +
						// 10 + 2 = 14.
						_new.Tableau_Cout_Supplementaire.Value.Add(($"@({transport.LibelleContrat.Value ?? transport.Libelle.Value}) Prix REVIENT {_new.Champ_Code_DVAL.Value} ", ((val / (_new.Taux_Tva.Value ?? 2m)) + val +
							(transport.UsingMarkupPourcent.Value 
							? ((val/value) * transport.MarginPourcent) 
							: (transport.AjouterMargeAuPrix==true && transport.PrixParPalox.Value == false && _new.UsingCoefFixe != true) 
							? transport.MargeEuros * (_new.Palox_PieceUK ?? 0)
							: (transport.AjouterMargeAuPrix==true && transport.PrixParPalox.Value == false && _new.UsingCoefFixe==true) 
							? transport.MargeEuros 
							: transport.AjouterMargeAuPrix == true 
							? transport.MargeEuros
							: 0), (val / (_new.Taux_Tva.Value ?? 2.0m)) + val +
							(transport.UsingMarkupPourcent.Value
							? ((val / value) * transport.MarginPourcent)
							: (transport.AjouterMargeAuPrix == true && transport.PrixParPalox.Value == false && _new.UsingCoefFixe != true)
							? transport.MargeEuros * (_new.Palox_PieceUK ?? 0)
							: (transport.AjouterMargeAuPrix == true && transport.PrixParPalox.Value == false && _new.UsingCoefFixe == true)
							? transport.MargeEuros
							: transport.AjouterMargeAuPrix == true
							? transport.MargeEuros
							: 0)
							)));
					}

					// As in NewVersionCommand, the template is imported according to the line's
					// validation state before Calculer. The line is then inserted at index 0, so
					// with picks A then B the list starts B, A, followed by the existing lines.
					if (_new.Is_Validated())
						_new.Import_MPTemplate(true);
					else
						_new.Import_MPTemplate(false);
					_new.Calculer();
					Details.Value.Insert(0, _new);
				}
				// The selection is cleared so that a later AddArticle call, with nothing new
				// picked, adds no lines.
				Select_ArticleViewModel.Current = null;
			}
		}
		private void InitializeAddArticleCommand()
		{
			AddArticleCommand = Command.Create(AddArticleCommandAsync, this);
		}

		public ReactiveCommand<object, Unit> PriceHistoryCommand { get; private set; }
		private async void PriceHistoryCommandAsync(object sender)
		{
			// Opens the price history of the selected line. With no selection it does nothing; the
			// two industry history commands below follow the same pattern.
			await (Contrat_Vente_Contenu_Selectionne?.Prix_HistoryAsync() ?? Task.CompletedTask);
		}
		private void InitializePriceHistoryCommand()
		{
			PriceHistoryCommand = Command.Create(PriceHistoryCommandAsync, this);
		}
		public ReactiveCommand<object, Unit> PriceHistoryIndustrieCommand { get; private set; }
		private async void PriceHistoryIndustrieCommandAsync(object sender)
		{
			await (Contrat_Vente_Contenu_Selectionne?.Prix_HistoryIndustrieAsync() ?? Task.CompletedTask);
		}
		private void InitializePriceHistoryIndustrieCommand()
		{
			PriceHistoryIndustrieCommand = Command.Create(PriceHistoryIndustrieCommandAsync, this);
		}
		public ReactiveCommand<object, Unit> HistoryIndustrieCommand { get; private set; }
		private async void HistoryIndustrieCommandAsync(object sender)
		{
			await (Contrat_Vente_Contenu_Selectionne?.HistoryIndustrieAsync() ?? Task.CompletedTask);
		}
		private void InitializeHistoryIndustrieCommand()
		{
			HistoryIndustrieCommand = Command.Create(HistoryIndustrieCommandAsync, this);
		}

		public ReactiveCommand<object, Unit> ImportPrixAchatCommand { get; private set; }
		private async void ImportPrixAchatCommandAsync(object sender)
		{
			// Imports the purchase price into the selected line only.
			await (Contrat_Vente_Contenu_Selectionne?.ImportPrix_Achat() ?? Task.CompletedTask);
		}
		private void InitializeImportPrixAchatCommand()
		{
			ImportPrixAchatCommand = Command.Create(ImportPrixAchatCommandAsync, this);
		}
		public ReactiveCommand<object, Unit> GenerateTarifCommand { get; private set; }
		/// <summary>
		/// Uses the same preconditions as AddArticle. When allProductsFromGenerator is false, the
		/// user picks from a window limited to validated tariffs. When it is true, the window's
		/// loading is awaited, Result is forced to true and the selection is validated without
		/// showing the window.
		/// </summary>
		public async Task GenerateTarifCommandAsync(object sender, bool allProductsFromGenerator)
		{
			// s'il n'y a pas de dépot, pas de client et pas d'adresse de livraison, l'utilisateur n'y a pas droit
			if (IsContrat_Global.Value == false)
			{
				if (Adresse_Entreprise.Value == null && (Dep_Client_Force.Value ?? string.Empty) == string.Empty || Client.Value == null || Depot.Value == null)
				{
					Services.MessageBoxService.Current.ShowMessageBoxInformation("Merci de choisir un dépot, un client et une adresse de livraison avant de générer votre tarif pour un client", true);
					return;
				}
			}

			if (IsContrat_Global.Value == true)
			{
				if (Depot.Value == null)
				{
					Services.MessageBoxService.Current.ShowMessageBoxInformation("Merci de choisir un dépot avant de générer votre tarif pour un contrat global", true);
					return;
				}
			}
			var returnOfSelectTarif = new Import_Contrat_VenteWindowViewModel(this, onlyValidated:true);
			if (!allProductsFromGenerator)
				await returnOfSelectTarif.ShowTheWindow();
			else
			{
				await returnOfSelectTarif.WaitUntilEndOfLoadingAsync();
				returnOfSelectTarif.Result = true;
				await returnOfSelectTarif.ValidateAsync();
			}
			// == binds tighter than ??, so this evaluates Result ?? (false == true), that is
			// Result ?? false. A null Result skips generation.
			if (returnOfSelectTarif?.Result??false==true)
			{
				// IsLoading brackets the generation. Any exception is shown as a message instead
				// of propagating, and the finally block clears the loading state on every path.
				try
				{
					IsLoading = true;
					await TarifGenerator.GenerateTarifAsync(this, returnOfSelectTarif);
				}
				catch (Exception ex)
				{
					Services.MessageBoxService.Current.ShowMessageBoxInformation("Erreur dans la génération du tarif : " + ex.Message, true);
				}
				finally
				{
					IsLoading = false;
				}
			}
		}
		/// <summary>
		/// The command always runs the interactive path. Other callers can use the public overload
		/// with true to skip the window.
		/// </summary>
		private async void GenerateTarifCommandAsync(object sender)
		{
			await GenerateTarifCommandAsync(sender, false);
		}
		private void InitializeGenerateTarifCommand()
		{
			GenerateTarifCommand = Command.Create(GenerateTarifCommandAsync, this);
		}

		public ReactiveCommand<object, Unit> GenerateTarifAllCommand { get; private set; }
		/// <summary>
		/// Like GenerateTarifCommandAsync, but the window also lists non-validated tariffs and is
		/// always shown. For a global contract no precondition is checked before the window opens.
		/// </summary>
		public async Task GenerateTarifAllCommandAsync(object sender, bool allProductsFromGenerator)
		{
			// s'il n'y a pas de dépot, pas de client et pas d'adresse de livraison, l'utilisateur n'y a pas droit
			if (IsContrat_Global.Value == false)
			{
				if (Adresse_Entreprise.Value == null && (Dep_Client_Force.Value ?? string.Empty) == string.Empty || Client.Value == null || Depot.Value == null)
				{
					Services.MessageBoxService.Current.ShowMessageBoxInformation("Merci de choisir un dépot, un client et une adresse de livraison avant de générer votre tarif pour un client", true);
					return;
				}
			}
			var returnOfSelectTarif = new Import_Contrat_VenteWindowViewModel(this, onlyValidated: false);
			await returnOfSelectTarif.ShowTheWindow();
			if (returnOfSelectTarif?.Result ?? false == true)
			{
				try
				{
					IsLoading = true;
					await TarifGenerator.GenerateTarifAsync(this, returnOfSelectTarif);
				}
				catch (Exception ex)
				{
					Services.MessageBoxService.Current.ShowMessageBoxInformation("Erreur dans la génération du tarif : " + ex.Message, true);
				}
				finally
				{
					IsLoading = false;
				}
			}
		}
		private async void GenerateTarifAllCommandAsync(object sender)
		{
			await GenerateTarifAllCommandAsync(sender, false);
		}
		private void InitializeGenerateTarifAllCommand()
		{
			GenerateTarifAllCommand = Command.Create(GenerateTarifAllCommandAsync, this);
		}



		public ReactiveCommand<object, Unit> RemoveContrat_Vente_TransportsCommand { get; private set; }
		/// <summary>
		/// A null transport list makes this a no-op. Removed transports are recorded in
		/// Contrat_Vente_Transports_Removed.
		/// </summary>
		private async void RemoveContrat_Vente_TransportsCommandAsync(object sender)
		{
			await Task.Delay(0);
			Contrat_Vente_Transports?.TryToRemove(Contrat_Vente_Transports_Selected, Contrat_Vente_Transports_Removed);
		}
		private void InitializeRemoveContrat_Vente_TransportsCommand()
		{
			RemoveContrat_Vente_TransportsCommand = Command.Create(RemoveContrat_Vente_TransportsCommandAsync, this);
		}
		#endregion

		/// <summary>
		/// The base commands are set up first. Each command property stays null until its
		/// initializer here has run.
		/// </summary>
		protected override void InitializeMoreCommands()
		{
			base.InitializeMoreCommands();
			InitializeNewVersionCommand();

			InitializeRemoveContenuCommandCommand();
			InitializeDevelopperCalculatorCommandCommand();
			InitializeReduireCalculatorCommand();
			InitializeRecalculCommand();
			InitializeAddArticleCommand();
			InitializeImportPrixAchatCommand();
			InitializePriceHistoryCommand();
			InitializePriceHistoryIndustrieCommand();
			InitializeHistoryIndustrieCommand();
			InitializeAjouterCamionTrancheCommand();
			InitializeAjouterTranchesCommand();
			InitializeGenerateTarifCommand();
			InitializeRemoveContrat_Vente_TransportsCommand();
			InitializeGenerateTarifAllCommand();
		}

		

		/// <summary>
		/// The base lists load first. Each lambda is then handed to AddLoadListTask, and the fields
		/// are assigned when those tasks execute. The forChildrenToOptimize lists are shared with
		/// the detail lines, and AddArticle reads the cost types from them. For a new contract the
		/// per-contract lookups receive a null identifier.
		/// </summary>
		public override async Task Initialize_0_LoadListsAsync()
		{
			await base.Initialize_0_LoadListsAsync();
			AddLoadListTask(async () => List_Client = (await DataAccessService.Current.ClientDataStore.GetLightItemsAsync()).ToList());
			AddLoadListTask(async () => List_Depot = (await DataAccessService.Current.DepotDataStore.GetViewItemsAsync()).ToList());
			
			AddLoadListTask(async () => List_Dep_Client_Force = (await DataAccessService.Current.Tarif_TransportDataStore.GetTarif_Transport_ArriveeAsync()).ToList());
			AddLoadListTask(async () => forChildrenToOptimize_ListType_Cout_Supplementaire = (await DataAccessService.Current.Type_Cout_SupplementaireDataStore.GetViewItemsAsync()).ToList());
			AddLoadListTask(async () => forChildrenToOptimize_ListType_FAF = (await DataAccessService.Current.Type_FAFDataStore.GetViewItemsAsync()).ToList());
			AddLoadListTask(async () => forChildrenToOptimize_ListContrat_Vente_Contenu_Cout_Supp = new List<Vue_Cout_Supplementaire_List>(await DataAccessService.Current.Contrat_VenteDataStore.GetAllCout_SupplementairesAsync(AssociatedItem?.Identifiant)));
			AddLoadListTask(async () => forChildrenToOptimize_ListContrat_Vente_Contenu_Tranche = new List<Vue_Tranche_List>(await DataAccessService.Current.Contrat_VenteDataStore.GetAllTranchesAsync(AssociatedItem?.Identifiant)));
			AddLoadListTask(async () => forChildrenToOptimize_ListContrat_Vente_Contenu_FAF = new List<Vue_FAF_List>(await DataAccessService.Current.Contrat_VenteDataStore.GetAllFAFsAsync(AssociatedItem?.Identifiant)));
			// Three translated labels are set in a fixed order: breaking transport, humidifying,
			// packaging.
			List_Libelle_Tranche = new List<string>() { Translation.GetTranslation(ResourceKeys.CasserTransportTranche), Translation.GetTranslation(ResourceKeys.HumidifierTranche), Translation.GetTranslation(ResourceKeys.Packaging) };
		}
		/// <summary>
		/// For a new item, Client and Adresse_Entreprise stay null. Otherwise the client is the
		/// first light item for item.Client. The address is searched in List_Adresse_Entreprise and
		/// comes out null when that list is null or has no match.
		/// </summary>
		public override async Task Initialize_1_FKAsync(Contrat_Vente item)
		{
			await base.Initialize_1_FKAsync(item);
			AddLoadFKTask(async () => Client.Value = Item_IsNew ? null : (await DataAccessService.Current.ClientDataStore.GetLightItemsFromIdentifiantAsync(Item_IsNew ? 0 : item.Client))?.FirstOrDefault());
			AddLoadFKTask(async () => Adresse_Entreprise.Value = Item_IsNew || List_Adresse_Entreprise is null? null : (List_Adresse_Entreprise.Where(x => x.Identifiant == (Item_IsNew ? 0 : item.Adresse_Entreprise))?.FirstOrDefault()));
		}
		// Variant of another version (versions 6 to 10 and the transports, queued): kept beside the
		// Initialize_2_NNAsync of piece LoadVersions, which loads all ten versions and the transports.
		public async Task Initialize_2_NNAsync_Versions6a10(Contrat_Vente item)
		{
			// The base many-to-many stage runs first. Each version 6 to 10 is then loaded by its
			// version number, using identifier 0 for a new item and passing this as the forced
			// associated item. A null store result makes ?.ToList() null, and the BindingList
			// constructor then throws ArgumentNullException.
			await base.Initialize_2_NNAsync(item);
			AddLoadNNTask(async () => Details_Version6.Value = new BindingList<Detail_Contrat_VenteItemViewModel>((await DataAccessService.Current.Contrat_Vente_ContenuDataStore.GetViewItemsFromContrat_VenteAsync(Item_IsNew ? 0 : item.Identifiant, 6, forceAssociatedItemValue: this))?.ToList()));
			AddLoadNNTask(async () => Details_Version7.Value = new BindingList<Detail_Contrat_VenteItemViewModel>((await DataAccessService.Current.Contrat_Vente_ContenuDataStore.GetViewItemsFromContrat_VenteAsync(Item_IsNew ? 0 : item.Identifiant, 7, forceAssociatedItemValue: this))?.ToList()));
			AddLoadNNTask(async () => Details_Version8.Value = new BindingList<Detail_Contrat_VenteItemViewModel>((await DataAccessService.Current.Contrat_Vente_ContenuDataStore.GetViewItemsFromContrat_VenteAsync(Item_IsNew ? 0 : item.Identifiant, 8, forceAssociatedItemValue: this))?.ToList()));
			AddLoadNNTask(async () => Details_Version9.Value = new BindingList<Detail_Contrat_VenteItemViewModel>((await DataAccessService.Current.Contrat_Vente_ContenuDataStore.GetViewItemsFromContrat_VenteAsync(Item_IsNew ? 0 : item.Identifiant, 9, forceAssociatedItemValue: this))?.ToList()));
			AddLoadNNTask(async () => Details_Version10.Value = new BindingList<Detail_Contrat_VenteItemViewModel>((await DataAccessService.Current.Contrat_Vente_ContenuDataStore.GetViewItemsFromContrat_VenteAsync(Item_IsNew ? 0 : item.Identifiant, 10, forceAssociatedItemValue: this))?.ToList()));
			// The transports are replaced with a new BindingList of item view models, so any
			// earlier unsaved transport rows in this collection are dropped.
			AddLoadNNTask(async () => Contrat_Vente_Transports = new BindingList<Contrat_Vente_TransportItemViewModel>((await DataAccessService.Current.Contrat_Vente_TransportDataStore.GetItemsFromContratVenteAsync(Item_IsNew ? 0 : item.Identifiant, asItemVM: true, forceAssociatedItemValue: this))?.ToList()));
		}
	}
}
