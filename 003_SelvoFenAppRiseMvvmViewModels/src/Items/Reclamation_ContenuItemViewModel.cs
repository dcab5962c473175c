/*
 * Wraps one claim-content row for display and loads the records its foreign keys point to. The
 * real work is in Initialize_1_FKAsync, which fetches the client, supplier, carrier, order,
 * invoice and transport-order views from the data stores. Where no invoice line is linked, it
 * takes the latest invoice line of the related order line and writes that id back into the passed
 * row. It then matches delivery-note lines by order line, lot number and DDM to fill the ordered
 * quantities. The other initialization stages only defer to the base class.
 */
using SelvoFen.App.Services;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using SelvoFen.Entities;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
	/// <summary>
	/// Pairs the list view row with the Reclamation_Contenu entity through the generic base. The
	/// reactive properties hold the values loaded during initialization.
	/// </summary>
	public class Reclamation_ContenuItemViewModel : ObservableItemViewModel<Vue_Reclamation_Contenu_List, Reclamation_Contenu>
	{
		#region Mapped Information 
		
		/// <summary>
		/// The [Reactive] attribute makes Fody weave each setter to raise ReactiveUI change
		/// notifications, so bound views refresh when initialization assigns these properties.
		/// </summary>
		[Reactive] public long Identifiant { get; set; }
		[Reactive] public long Reclamation { get; set; }
		[Reactive] public string Lot_Numero { get; set; }
		[Reactive] public DateTime? Lot_DDM { get; set; }
		[Reactive] public double? Quantite_Commande_Client { get; set; }
		[Reactive] public double? Quantite_Commande_Fournisseur { get; set; }
		[Reactive] public double Quantite_Reclamee { get; set; }
		[Reactive] public double Quantite_Reclamee_Fournisseur { get; set; }
		[Reactive] public double Quantite_Retour { get; set; }
		[Reactive] public double Prix_Reclame { get; set; }
		[Reactive] public double Prix_Reclame_Fournisseur { get; set; }
		[Reactive] public Vue_Article_List Article { get; set; }
		[Reactive] public Vue_Client_List Client { get; set; }
		[Reactive] public Vue_Commande_Client_List Commande_Client { get; set; }
		[Reactive] public Vue_Detail_Commande_Client_List Detail_Commande_Client { get; set; }
		[Reactive] public Vue_Facture_Client_List Facture_Client { get; set; }
		[Reactive] public Vue_Detail_Facture_Client_List Detail_Facture_Client { get; set; }
		[Reactive] public Vue_Fournisseur_List Fournisseur { get; set; }
		[Reactive] public Vue_Commande_Fournisseur_List Commande_Fournisseur { get; set; }
		[Reactive] public Vue_Detail_Commande_Fournisseur_List Detail_Commande_Fournisseur { get; set; }
		[Reactive] public Vue_Facture_Fournisseur_List Facture_Fournisseur { get; set; }
		[Reactive] public Vue_Detail_Facture_Fournisseur_List Detail_Facture_Fournisseur { get; set; }
		[Reactive] public Vue_Transporteur_List Transporteur { get; set; }
		[Reactive] public Vue_Ordre_Transport_List Ordre_Transport { get; set; }
		[Reactive] public Vue_Ordre_Transport_Contenu_List Ordre_Transport_Contenu { get; set; }

		[Reactive] public double? MappedInformation_Quantite_Retournee { get; set; }
	
		#endregion Mapped Information

		#region Initialization 
		
		public Reclamation_ContenuItemViewModel(Vue_Reclamation_Contenu_List item) : base(item) { EndConstructor(); }

		public override async Task Initialize_0_LoadListsAsync()
		{
			// LoadAdditionalLists() : Load la liste des items pour les Combo
			await base.Initialize_0_LoadListsAsync();
		}

		/// <summary>
		/// Each lookup passes the row's nullable foreign-key id to the matching data store, awaited
		/// one after another. Later steps read earlier results, such as Detail_Commande_Client in
		/// the invoice fallback and the quantity rules.
		/// </summary>
		public override async Task Initialize_1_FKAsync(Vue_Reclamation_Contenu_List item)
		{
			// LoadAdditionalDataAsync() : Fetch les objets NN des listes primaire (généré de foreign keys)
			await base.Initialize_1_FKAsync(item);

			Vue_Client_List client = await DataAccessService.Current.ClientDataStore.GetViewItemAsync(item?.Client);
			Client = client;

			Vue_Fournisseur_List fournisseur = await DataAccessService.Current.FournisseurDataStore.GetViewItemAsync(item?.Fournisseur);
			Fournisseur = fournisseur;

			Vue_Transporteur_List transporteur = await DataAccessService.Current.TransporteurDataStore.GetViewItemAsync(item?.Transporteur);
			Transporteur = transporteur;

			Vue_Commande_Fournisseur_List commandeF = await DataAccessService.Current.Commande_FournisseurDataStore.GetViewItemAsync(item?.Commande_Fournisseur);
			Commande_Fournisseur = commandeF;
			
			Vue_Detail_Commande_Fournisseur_List dcf = await DataAccessService.Current.Detail_Commande_FournisseurDataStore.GetViewItemAsync(item?.Detail_Commande_Fournisseur);
			Detail_Commande_Fournisseur = dcf;

			Vue_Commande_Client_List commandeC = await DataAccessService.Current.Commande_ClientDataStore.GetViewItemAsync(item?.Commande_Client);
			Commande_Client = commandeC;

			Vue_Detail_Commande_Client_List dcc = await DataAccessService.Current.Detail_Commande_ClientDataStore.GetViewItemAsync(item?.Detail_Commande_Client);
			Detail_Commande_Client = dcc;

			Vue_Article_List articleR = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(item?.Article);
			Article = articleR;

			Vue_Facture_Client_List factureC = await DataAccessService.Current.Facture_ClientDataStore.GetViewItemAsync(item?.Facture_Client);
			Facture_Client = factureC;

			Vue_Detail_Facture_Client_List detailfactureC = await DataAccessService.Current.Detail_Facture_ClientDataStore.GetViewItemAsync(item?.Detail_Facture_Client);
			Detail_Facture_Client = detailfactureC;

			if(Detail_Facture_Client == null)
			{
				IEnumerable<Vue_Detail_Facture_Client_List> lFactures = await DataAccessService.Current.Detail_Commande_ClientDataStore.GetDetail_Facture_ClientAsync(Detail_Commande_Client?.Identifiant ?? 0);
				item.Detail_Facture_Client = lFactures?.OrderBy(dfc => dfc.Identifiant).LastOrDefault()?.Identifiant;
				item.Facture_Client = lFactures?.OrderBy(dfc => dfc.Identifiant).LastOrDefault()?.Facture_Client;
				factureC = await DataAccessService.Current.Facture_ClientDataStore.GetViewItemAsync(item?.Facture_Client);
				Facture_Client = factureC;
				detailfactureC = await DataAccessService.Current.Detail_Facture_ClientDataStore.GetViewItemAsync(item?.Detail_Facture_Client);
				Detail_Facture_Client = detailfactureC;
			}
			
			Vue_Facture_Fournisseur_List factureF = await DataAccessService.Current.Facture_FournisseurDataStore.GetViewItemAsync(item?.Facture_Fournisseur);
			Facture_Fournisseur = factureF;

			Vue_Detail_Facture_Fournisseur_List detailfactureF = await DataAccessService.Current.Detail_Facture_FournisseurDataStore.GetViewItemAsync(item?.Detail_Facture_Fournisseur);
			Detail_Facture_Fournisseur = detailfactureF;

			// Same fallback on the supplier side. Here the key is the item's raw
			// Detail_Commande_Fournisseur id, or 0, rather than the Identifiant of the loaded
			// view.
			if (Detail_Facture_Fournisseur == null)
			{
				IEnumerable<Vue_Detail_Facture_Fournisseur_List> lFactures = await DataAccessService.Current.Detail_Commande_FournisseurDataStore.GetDetail_Facture_FournisseurAsync(item?.Detail_Commande_Fournisseur ?? 0);
				item.Detail_Facture_Fournisseur = lFactures?.OrderBy(dfc => dfc.Identifiant).LastOrDefault()?.Identifiant;
				item.Facture_Fournisseur = lFactures?.OrderBy(dfc => dfc.Identifiant).LastOrDefault()?.Facture_Fournisseur;
				factureF = await DataAccessService.Current.Facture_FournisseurDataStore.GetViewItemAsync(item?.Facture_Fournisseur);
				Facture_Fournisseur = factureF;
				detailfactureF = await DataAccessService.Current.Detail_Facture_FournisseurDataStore.GetViewItemAsync(item?.Detail_Facture_Fournisseur);
				Detail_Facture_Fournisseur = detailfactureF;
			}

			Vue_Ordre_Transport_List ordre = await DataAccessService.Current.Ordre_TransportDataStore.GetViewItemAsync(item?.Ordre_Transport);
			Ordre_Transport = ordre;

			Vue_Ordre_Transport_Contenu_List ordreC = await DataAccessService.Current.Ordre_Transport_ContenuDataStore.GetViewItemAsync(item?.Ordre_Transport_Contenu);
			Ordre_Transport_Contenu = ordreC;

			// Loads every delivery-note sub-report row and keeps the first one whose Identifiant
			// equals the client order line id and whose lot number and DDM match the row. If none
			// matches, dbl is null.
			IEnumerable<Vue_Bon_Livraison_Sub_Report_Contenu> lBL = await DataAccessService.Current.Vue_Bon_Livraison_Sub_Report_ContenuDataStore.GetItemsAsync();
			Vue_Bon_Livraison_Sub_Report_Contenu dbl = lBL?.FirstOrDefault(dd => dd.Identifiant == item?.Detail_Commande_Client && dd.Numero_Lot == item?.Lot_Numero && dd.DDM == item?.Lot_DDM);

			IEnumerable<Vue_Detail_Bon_Livraison_Fournisseur_List>lDF = await DataAccessService.Current.Vue_Detail_Bon_Livraison_Fournisseur_ListDataStore.GetItemsAsync();
			// Supplier delivery-note line, matched on the supplier order line id, lot number and
			// DDM. GetValueOrDefault turns a null id into 0 for the comparison.
			Vue_Detail_Bon_Livraison_Fournisseur_List dbf = lDF?.FirstOrDefault(db => db.Detail_Commande_Fournisseur == item.Detail_Commande_Fournisseur.GetValueOrDefault() && db.Lot_Numero == item?.Lot_Numero && db.Lot_DDM == item?.Lot_DDM);

			// With a client order line, the client quantity comes from the client delivery line,
			// or 0. The supplier quantity prefers the supplier delivery line, then the client one,
			// then 0. For example, with no supplier match and a client delivery quantity of 8,
			// both become 8.
			if (Detail_Commande_Client != null) 
			{
				Quantite_Commande_Client = dbl?.Quantite ?? 0;
				Quantite_Commande_Fournisseur = dbf?.Quantite ?? dbl?.Quantite ?? 0;
			}
			else
			{
				// Without a client order line, the client quantity is cleared to null. The
				// supplier quantity is set only when a supplier order line was loaded, falling
				// back to that line's ordered Quantite and then 0. Otherwise it keeps its previous
				// value.
				Quantite_Commande_Client = null;
				if (Detail_Commande_Fournisseur != null) 
					Quantite_Commande_Fournisseur = dbf?.Quantite ?? Detail_Commande_Fournisseur.Quantite ?? 0;
			}
		}

		/// <summary>
		/// Adds nothing to the base stage's many-to-many loading.
		/// </summary>
		public override async Task Initialize_2_NNAsync(Vue_Reclamation_Contenu_List item)
		{
			// LoadAdditionalDataAsync() : Fetch les objets additionnels des listes describbed per n-n relationships (EntityInfo)
			await base.Initialize_2_NNAsync(item);
		}

		/// <summary>
		/// Only awaits the base stage.
		/// </summary>
		public override async Task Initialize_3_WhenAnyAsync(Vue_Reclamation_Contenu_List item)
		{
			await base.Initialize_3_WhenAnyAsync(item);
		}

		/// <summary>
		/// Only awaits the base stage, so this row needs no extra setup after the base WhenAny
		/// stage.
		/// </summary>
		public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Reclamation_Contenu_List item)
		{
			await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
		}

		#endregion Initialization
	}
}
