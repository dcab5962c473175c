/*
 * View model logic for one client order line: it loads the article choices, builds fully loaded
 * instances, picks the DLC tranche and percentage, decides which quantity columns show, combines
 * CPV and promotion quantities and resolves the VAT rate. CreateAsync runs the loading steps in a
 * fixed order, and VAT resolution comes after the detail values are loaded. Many members read
 * shared lists, VAT rates and the Client_TITRE_BL flag from the parent order, myCommande_Client.
 * Tranche selection sets Tranche and Code_Tranche_For_DLC, and the unit count behind it also
 * drives Pourcentage_DLC.
 */
using FluentFTP;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Strings;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
	public partial class Detail_Commande_ClientItemViewModel : BaseDetailItemViewModel<Vue_Detail_Commande_Client_List,Detail_Commande_Client>
	{ 
		
		/// <summary>
		/// With a contract detail, the list holds at most the contract's own article and the
		/// selection matches it by identifier. Without one, the selection is cleared and the parent
		/// supplies the list: the full article list for a free client or a sample depot, otherwise
		/// its non-merchandise list.
		/// </summary>
		private async Task Load_Article()
		{
			// liste articles
			if (Detail_Contrat != null)
			{
				var articles = new List<Vue_Article_List_Light>();
				// A contract detail with no article is looked up as identifier 0, and a null
				// result leaves the list empty.
				var apptemp =
					await DataAccessService.Current.ArticleDataStore.GetLightItemAsync(Detail_Contrat?.Article.GetValueOrDefault() ?? 0);
				if (apptemp != null) articles.Add(apptemp);
				List_Article = articles;
				Article_Selected = List_Article?.FirstOrDefault(x => x.Identifiant == Detail_Contrat?.Article);
			}
			else
			{
				Article_Selected = null;
				if (myCommande_Client?.Client?.Value?.Gratuite == true || myCommande_Client?.Depot?.Value?.IsEchantillons == true)
				{
					List_Article = await myCommande_Client.optimize_forChildrenToOptimize_List_Articles();
				}
				else
				{
					List_Article = myCommande_Client.forChildrenToOptimize_List_Articles_NonMarchandise;
				}

				
			}
		}

		/// <summary>
		/// Builds a list row carrying the contract, contract detail and article ids, then loads the
		/// detail values, VAT, CPV, promotions and comments in that order.
		/// </summary>
		public static async Task<Detail_Commande_ClientItemViewModel> CreateAsync(long? contrat_venteId, long? detail_contrat_venteId, long? article, bool? isEdi, Vue_Client_List client)
		{
			var ctor = new Vue_Detail_Commande_Client_List()
			{
				Contrat_Vente = contrat_venteId,
				Detail_Contrat_Vente = detail_contrat_venteId,
				Article = article
			};
			var ctorResult = new Detail_Commande_ClientItemViewModel(ctor, contrat_venteId, true, detail_contrat_venteId, isEdi);

			await ctorResult.WaitUntilEndOfLoadingAsync(false);
			await ctorResult.LoadValuesOfDetailAsync();
			var x = await DataAccessService.Current.Contrat_VenteDataStore.GetItemAsync(contrat_venteId.GetValueOrDefault(), false);
			// ExecuteWhenAnyForTva returns right after changing Taux_TVA without filling the TVA
			// fields, so a second call, made when the contract's client differs from the given
			// client, finds the rate unchanged and fills them.
			await ctorResult.ExecuteWhenAnyForTva(ctorResult?.Taux_TVA);
			if (x?.Client != client?.Identifiant) 
				await ctorResult.ExecuteWhenAnyForTva(ctorResult?.Taux_TVA);
			await ctorResult.LoadCPVAndPromoAsync(false);
			await ctorResult.LoadCommentairesAsync();
			return ctorResult;   
		}

		private bool IsPourMoiSelvoFen => Code_Article == "990000"; 

		/// <summary>
		/// Picks the smallest tranche whose Nb_UT covers the unit count, else the largest tranche;
		/// with Nb_UT 5, 10 and 20, 7 units give 10 and 25 units give 20. A null unit count matches
		/// no tranche and falls back to the largest. It also sets Tranche, and returns null when
		/// there are no tranches.
		/// </summary>
		private Task<string> GetCode_Tranche_For_DLCAsync()
		{
			return Task.Run(async () =>
			{
				var tranches = await DataAccessService.Current.TrancheDataStore.GetEnumerableItemsAsync(); 
				Tranche = tranches.Where((y) => y.Nb_UT >= Nombre_Unite_BL).OrderBy((y) => y.Nb_UT).FirstOrDefault() ?? tranches.OrderByDescending((y) => y.Nb_UT).FirstOrDefault();
				if(Tranche != null)
				return Tranche?.Code;
				return null;
			});     
		}

		/// <summary>
		/// Builds a comma-separated token string and turns each column on when its token appears in
		/// it. Course preparation content is checked before plain preparation content, and with
		/// neither the default string shows three columns.
		/// </summary>
		public void OnLoad_AvancementPlusUT()
		{
			var x = ",AvancementPlusUT,Quantité,QuantitéPlusAvancementPlusUT,";
			if (Detail_Preparation_Contenu_Course != null)
			{
				switch (Unite_Facturation)
				{
					case "PANONCOND":
						x = "AvancementPlusUT,Quantité,QuantitéPlusAvancementPlusUT,";
						break;
					case "P":
						var y = Detail_Preparation_Contenu_Course?.Select((prepa) => prepa.Quantite);
						// When there are several preparation quantities, the first one that is not
						// 1 is taken as the packaging quantity, or the first one if every value is 1.
						var cond = y?.Count() > 1 && y.Any(y => y != 1) ? y?.First(y => y != 1) : y?.First();
						// With quantities 1, 6 and 12 the packaging quantity is 6; with 1 and 1 it
						// is 1; no quantity leaves FormulaDefinition null.
						FormulaDefinition = double.TryParse(cond?.ToString(), out var d) ? d : null;
						x = "QuantitéPlusAvancementPlusUTPCOND";
						break;
					case "PCOND":
					case "PCONDT":
						x = ",AvancementPlusUT,Quantité,QuantitéPlusAvancementPlusUT,";
						break;
					case "KG":
						x = ",AvancementPlusUT,Quantité,QuantitéPlusAvancementPlusUT,";
						break;
				}
			}
			else if (Detail_Preparation_Contenu != null)
			{
				switch (Unite_Facturation)
				{
					case "PANONCOND":
						x = "AvancementPlusUT,Quantité,QuantitéPlusAvancementPlusUT,";
						break;
					case "P":
						var y = Detail_Preparation_Contenu?.Select((prepa) => prepa.Quantite);
						var cond = y?.Count() > 1 && y.Any(y => y != 1) ? y?.First(y => y != 1) : y?.First();
						FormulaDefinition = double.TryParse(cond?.ToString(), out var d) ? d : null;
						x = "QuantitéPlusAvancementPlusUTPCOND";
						break;
					case "PCOND":
					case "PCONDT":
						x = ",AvancementPlusUT,Quantité,QuantitéPlusAvancementPlusUT,";
						break;
					case "KG":
						x = ",AvancementPlusUT,Quantité,QuantitéPlusAvancementPlusUT,";
						break;
				}
			}

			// The trailing commas keep the tokens apart: "QuantitéPlusAvancementPlusUTPCOND" has
			// no comma, so for "P" only the PCOND column is shown.
			IsVisible_AvancementPlusUT = x.Contains("AvancementPlusUT,");
			IsVisible_Quantite = x.Contains("Quantité,");
			IsVisible_QuantitePlusAvancementPlusUT = x.Contains("QuantitéPlusAvancementPlusUT,");
			IsVisible_QuantitePlusAvancementPlusUTPCOND = x.Contains("QuantitéPlusAvancementPlusUTPCOND");

		}
		
		
		/// <summary>
		/// Remaining quantity per packet, rounded up: 25 remaining with 10 per packet gives 3.
		/// </summary>
		private int? Nombre_Unite_BL => Nbre_Unite_Paquet != null ? (int?)Math.Ceiling((double)(Cmd_Qte_Reste_A_Livrer / Nbre_Unite_Paquet)) : null;

		/// <summary>
		/// Remaining quantity per line quantity, rounded up: 25 remaining with a quantity of 12
		/// gives 3 parcels.
		/// </summary>
		private int? Nombre_Colis_BL => System.Convert.ToInt32(Math.Ceiling((decimal)(Cmd_Qte_Reste_A_Livrer / (double)Quantite)));

		/// <summary>
		/// Only merchandise articles get a quantity; a null or non-merchandise article gives null.
		/// With a promotion quantity of 5 and a CPV quantity of 8 the result is 5.
		/// </summary>
		private double? Quantite_CPV_Marchandise(Vue_Article_List_Light? article_Selected)
		{
			if (article_Selected?.IsNotMarchandise == false)
			{
				// Min over nullable quantities gives null when no promotion or CPV entry matches
				// the article.
				var qte_promo = (from y in List_Promotion
								 where y.Article == article_Selected?.Identifiant
								 select y.Quantite).Min();
				var qte_cpv = (from y in List_CPV
							   where y.Article == article_Selected?.Identifiant
							   select y.Quantite).Min();
				// With no promotion, the CPV quantity is used; otherwise the smaller of the two.
				// With no CPV quantity, the promotion quantity is used.
				return qte_promo == null ? qte_cpv : qte_cpv == null ? qte_promo : Math.Min((double)qte_promo, (double)qte_cpv);
			}

			return null;
		}


		/// <summary>
		/// Commande_Client_Edit ,Client_TITRE_BL et LC/IC/BL ,Détail E-mail/FTP (IsEnabled)
		/// </summary>
		/// <param name="isEnable"></param>
		private void Enable_Client_TITRE_BL(bool isEnable)
		{
			// Writes the parent's flag only when it differs, and does nothing when there is no
			// parent order.
			if (myCommande_Client != null)
			{
				if (myCommande_Client.IsEnable_Client_TITRE_BL != isEnable)
				{
					myCommande_Client.IsEnable_Client_TITRE_BL = isEnable;
				}
			}
		}

		/// <summary>
		/// Sauvegarde E-mail renseigné dans Client, en mettant à jour Client_TITRE_BL, sans avoir à menu Gérer ou modifier
		/// </summary>
		private void SaveEmailClient_TITRE_BLAsync()
		{
			// The second argument is true when neither the line nor the parent has a
			// Client_TITRE_BL, when the line has none but an email is given, or when the email
			// equals the current one; otherwise the call is made without it.
			if (Client_TITRE_BL == null && (myCommande_Client?.Client_TITRE_BL == null))
			{
				Save_ClientAsync(Client_EmailBL, true);
			}
			else if((Client_TITRE_BL == null && Client_EmailBL != null) || Client_EmailBL == Client_TITRE_BL?.Email)
			{
				//Si mail inchangé mettre à jour Client_TITRE_Bl
				//Si nouveau client_TITRE_BL
				Save_ClientAsync(Client_EmailBL, true);
			}
			else 
					Save_ClientAsync(Client_EmailBL);
		}

		public IReadOnlyList<Vue_Tranche_List> List_Tranche_For_DLC => myCommande_Client.List_Tranche_For_DLC_DataGridComboBox;

		public Task LoadAForTranche_DLCAsync(bool allowbl)
		{
			return Task.Run(async () =>
			{
				// For unit "P", in any letter case, the tranche combo box gets focus only when
				// exactly 1 is ordered. For any other unit, the DLC progress box gets focus.
				switch (Unite_Facturation?.ToUpper() ?? "")
				{
					case "P":
						if (Cmd_Qte_Demande == 1)
						{
							TrancheComboBoxIsFocused = true;
						}
						else
						{
							TrancheComboBoxIsFocused = false;
						}

						AvancementDLCTextBoxIsFocused = false;
						break;
					default:
						TrancheComboBoxIsFocused = false;
						AvancementDLCTextBoxIsFocused = true;
						break;
				}

				try
				{
					Code_Tranche_For_DLC = await GetCode_Tranche_For_DLCAsync();
					// The percentage is set only when delivered plus remaining differs from the
					// ordered quantity: with 10 ordered, 4 delivered, 4 remaining and 2 units, it
					// becomes 2 × CONST_DUREE_DLC.
					if ((Cmd_Qte_Livree + Cmd_Qte_Reste_A_Livrer != Cmd_Qte_Demande) && Nombre_Unite_BL != null)
						Pourcentage_DLC = Nombre_Unite_BL * Number.CONST_DUREE_DLC;
				}
				catch (Exception e)
				{
				}
			});
		}

		

		public override async Task ExecuteWhenAnyForTva(long? x)
		{
			// The client's VAT rate, when present, takes precedence over the rate passed in.
			var temp = (await myCommande_Client?.optimize_forChildrenToOptimize_List_Taux_Tva())?.FirstOrDefault(y =>
				y.Identifiant == (myCommande_Client?.Client?.Value?.Taux_TVA ?? x));

			// Prendre le taux du client seulement si ce n'est pas une marchandise
			if (temp?.Identifiant == 6 && !(Article_Selected?.IsNotMarchandise ?? false))
			{
				// Prendre le TVA du client seulement si non géré par le contrat de vente                            
				if (Taux_TVA != temp?.Identifiant && temp != null)
				{
					Taux_TVA = temp?.Identifiant;
					return;
				}
			}
			else
			{
				if (Taux_TVA != temp?.Identifiant && temp != null)
				{
					Taux_TVA = temp?.Identifiant;
					return;
				}
			}

			// Reached only when Taux_TVA was left unchanged; the rate matching it is copied into
			// the TVA fields, and they are all cleared when no rate matches.
			temp = (await myCommande_Client?.optimize_forChildrenToOptimize_List_Taux_Tva())?.FirstOrDefault(y =>
				y.Identifiant == Taux_TVA);
			TVA_Valeur = temp?.Valeur;
			TVA_Libelle = temp?.Libelle;
			TVA_Code = temp?.Code;
			TVA_Compte_Comptable_Achat = temp?.Compte_Comptable_Achat;
			TVA_Compte_Comptable_Vente = temp?.Compte_Comptable_Vente;
			TVA_Neutralise = temp?.Neutralise;
			
		}
	}
}
