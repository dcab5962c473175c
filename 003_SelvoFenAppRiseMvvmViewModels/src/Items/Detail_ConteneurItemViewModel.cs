/*
 * Backs one container detail row in an MVVM detail view, built on a generic base that pairs a
 * list-view row type with its entity type. Both constructors hand a row, or null, to the base and
 * then call EndConstructor. The staged Initialize_0 to Initialize_4 overrides defer to the base,
 * except stage 3, which also watches Detail_Commande. Once Detail_Commande changes to a non-null
 * id, LoadValuesOfArticle fetches the matching supplier order line from the shared data access
 * service. It then copies that line's article, packaging, weight, price and quantity values onto
 * this item, or clears them when no line is found.
 */
using System;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using ReactiveUI.Fody.Helpers;
using System.Reactive;
using System.Threading.Tasks;
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using System.Reactive.Linq;
using ReactiveUI;
using SelvoFen.Attributes;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
	public class Detail_ConteneurItemViewModel : BaseDetailItemViewModel<Vue_Detail_Conteneur_List, Detail_Conteneur>
	{
		#region Properties
		/// <summary>
		/// Supplier order line id for this container detail. Any change to a non-null value after
		/// the initial one starts LoadValuesOfArticle through the stage 3 subscription.
		/// </summary>
		[Reactive]
		public long? Detail_Commande { get; set; }
		#endregion Properties

		#region Constructor
		public Detail_ConteneurItemViewModel(Vue_Detail_Conteneur_List item) : base(item)
		{
			EndConstructor();
		}

		/// <summary>
		/// Passes null to the base in place of an existing list row, then finishes construction the
		/// same way as the other constructor.
		/// </summary>
		public Detail_ConteneurItemViewModel() : base(null)
		{
			EndConstructor();
		}
		#endregion Constructor

		#region Partial method implementation
		[Reactive]
		[Hide(true)]
		public long Detail { get; set; }
		[Reactive]
		[Hide(true)]
		public long? Detail_Commande_Fournisseur { get; set; }
		[Reactive]
		[Hide(true)]
		public long? Commande_Fournisseur { get; set; }
		[Reactive]
		public string MappedInformation_Conteneur { get; set; }
		[Reactive]
		public string MappedInformation_Detail_Commande_Fournisseur { get; set; }

		/// <summary>
		/// Stages 0, 1, 2 and 4 only await the base implementation, so this type behaves exactly
		/// like the base for those stages.
		/// </summary>
		public async override Task Initialize_0_LoadListsAsync()
		{
			await base.Initialize_0_LoadListsAsync();
		}

		public override async Task Initialize_1_FKAsync(Vue_Detail_Conteneur_List item)
		{
			await base.Initialize_1_FKAsync(item);
		}

		public async override Task Initialize_2_NNAsync (Vue_Detail_Conteneur_List item)
		{
			await base.Initialize_2_NNAsync (item);
		}

		public async override Task Initialize_3_WhenAnyAsync(Vue_Detail_Conteneur_List item)
		{
			// The base stage 3 runs first, so whatever it wires up is in place before this
			// subscription is added.
			await base.Initialize_3_WhenAnyAsync(item);
			// WhenAnyValue emits the current value as soon as it is subscribed. Skip(1) drops that
			// emission, so an item opened with an existing Detail_Commande is not refetched, and
			// only later changes reach the handler.
			this.WhenAnyValue(x => x.Detail_Commande).Skip(1).Subscribe(async x =>
			{
				// A change to null does not clear the article values, because only a non-null id
				// starts a load.
				if (x.HasValue)
				{
					await LoadValuesOfArticle();
				}
			});
		}

		public async override Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny (Vue_Detail_Conteneur_List item)
		{
			await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
		}
		#endregion Partial method implementation
		/// <summary>
		/// Copies the article values of the selected supplier order line onto this item, or resets
		/// them when the lookup returns null. Every assignment happens after the awaited fetch, so
		/// the property change notifications are raised only once the data has arrived.
		/// </summary>
		public async Task LoadValuesOfArticle()
		{
			Detail_Commande_Fournisseur detail =null;
			// Looks up the supplier order line by Detail_Commande. Calling .Value throws when
			// Detail_Commande is null, so callers must make sure it has a value first, as the
			// stage 3 handler does with HasValue.
			detail = await DataAccessService.Current.Detail_Commande_FournisseurDataStore.GetViewItemAsync(Detail_Commande.Value, false);
			if(detail != null)
			{
				Article = detail.Article;
				// Writes back the fetched line's identifier. When it equals the id just used for
				// the lookup, [Reactive] raises no change, so the stage 3 handler does not fire
				// again.
				Detail_Commande = detail.Identifiant;
				this.Prix_Unitaire = detail.Prix_Unitaire;
				this.Code_Article = detail.Code_Article;
				this.Adresse = detail.Adresse;
				this.Categorie = detail.Categorie;
				this.Code_Article_Temp = detail.Code_Article_Temp;
				this.Code_EAN13 = detail.Code_EAN13;
				this.Code_EAN14_Colis = detail.Code_EAN14_Colis;
				this.Code_EAN14_Palette = detail.Code_EAN14_Palette;
				this.Commentaire = detail.Commentaire;
				this.Conditionnement = detail.Conditionnement;
				this.DLUO = detail.DLUO;
				this.DLUO_Date_Courte = detail.DLUO_Date_Courte;
				this.DLUO_Mini_Fournisseur = detail.DLUO_Mini_Fournisseur;
				this.Droit_Douane = detail.Droit_Douane;
				this.Famille = detail.Famille;
				this.Fournisseur = detail.Fournisseur;
				this.Gamme = detail.Gamme;
				this.Gestion_Litre = detail.Gestion_Litre;
				this.Hauteur_Colis= detail.Hauteur_Colis;
				this.Hauteur_Palette= detail.Hauteur_Palette;
				this.Hauteur_UVC= detail.Hauteur_UVC;
				this.Largeur_Colis= detail.Largeur_Colis;
				this.Largeur_Palette= detail.Largeur_Palette;
				this.Largeur_UVC= detail.Largeur_UVC;
				this.Libelle_Facture = detail.Libelle_Facture;
				this.Libelle_Long= detail.Libelle_Long;
				this.Longueur_Colis= detail.Longueur_Colis;
				this.Longueur_Palette= detail.Longueur_Palette;
				this.Longueur_UVC= detail.Longueur_UVC;
				this.Marque = detail.Marque;
				this.Nb_Litre_UVC= detail.Nb_Litre_UVC;
				this.Nomenclature_CEE = detail.Nomenclature_CEE;
				this.Particularite_Conditionnement = detail.Particularite_Conditionnement;
				this.PCB_Colis= detail.PCB_Colis;
				this.PCB_Couche= detail.PCB_Couche;
				this.PCB_Couche_Palette= detail.PCB_Couche_Palette;
				this.PCB_Palette= detail.PCB_Palette;
				this.PCB_UVC_Palette= detail.PCB_UVC_Palette;
				this.Poid_Brut_Colis= detail.Poid_Brut_Colis;
				this.Poid_Brut_Palette= detail.Poid_Brut_Palette;
				this.Poid_Brut_UVC= detail.Poid_Brut_UVC;
				this.Poid_Net_Colis= detail.Poid_Net_Colis;
				this.Poid_Net_Egoutte_Colis= detail.Poid_Net_Egoutte_Colis;
				this.Poid_Net_Egoutte_Palette= detail.Poid_Net_Egoutte_Palette;
				this.Poid_Net_Egoutte_UVC= detail.Poid_Net_Egoutte_UVC;
				this.Poid_Net_Palette= detail.Poid_Net_Palette;
				this.Poid_Net_UVC= detail.Poid_Net_UVC;
				this.Reference_Fournisseur = detail.Reference_Fournisseur;
				this.Reference_Organisme_Certificateur = detail.Reference_Organisme_Certificateur;
				this.Sous_Conditionnement = detail.Sous_Conditionnement;
				this.Tare_Colis= detail.Tare_Colis;
				this.Tare_Palette= detail.Tare_Palette;
				this.Tare_UVC= detail.Tare_UVC;
				this.Type_Conditionnement = detail.Type_Conditionnement;
				this.Type_Palette = detail.Type_Palette;
				this.Unite_Vente = detail.Unite_Vente;
				this.UVC_Palette_Camion = detail.UVC_Palette_Camion;
				this.UVC_Palette_Camion_Appro = detail.UVC_Palette_Camion_Appro;
				this.Valide = detail.Valide;
				// Quantity and total also come from the supplier order line and replace whatever
				// this item held before.
				Quantite = detail.Quantite;
				this.Total= detail.Total;
			}
            else
            {
				// When no matching line is found, the article values are reset to null and the two
				// flags Gestion_Litre and Valide to false. Detail_Commande itself keeps the id
				// that found nothing.
				this.Adresse = null;
				Article = null;
				this.Categorie = null;
				this.Code_EAN13 = null;
				this.Code_EAN14_Colis = null;
				this.Code_EAN14_Palette = null;
				this.Commentaire = null;
				this.Conditionnement = null;
				this.Detail_Parent = null;
				this.DLUO = null;
				this.DLUO_Date_Courte = null;
				this.DLUO_Mini_Fournisseur = null;
				this.Droit_Douane = null;
				this.Famille = null;
				this.Fournisseur = null;
				this.Gamme = null;
				this.Gestion_Litre = false;
				this.Hauteur_Colis = null;
				this.Hauteur_Palette = null;
				this.Hauteur_UVC = null;
				this.Largeur_Colis = null;
				this.Largeur_Palette = null;
				this.Largeur_UVC = null;
				this.Libelle_Facture = null;
				this.Libelle_Long = null;
				this.Longueur_Colis = null;
				this.Longueur_Palette = null;
				this.Longueur_UVC = null;
				this.Marque = null;
				this.Nb_Litre_UVC = null;
				this.Nomenclature_CEE= null;
				this.Particularite_Conditionnement = null;
				this.PCB_Colis = null;
				this.PCB_Couche = null;
				this.PCB_Couche_Palette = null;
				this.PCB_Palette = null;
				this.PCB_UVC_Palette = null;
				this.Poid_Brut_Colis = null;
				this.Poid_Brut_Palette = null;
				this.Poid_Brut_UVC = null;
				this.Poid_Net_Colis = null;
				this.Poid_Net_Egoutte_Colis = null;
				this.Poid_Net_Egoutte_Palette = null;
				this.Poid_Net_Egoutte_UVC = null;
				this.Poid_Net_Palette = null;
				this.Poid_Net_UVC = null;
				this.Prix_Unitaire = null;
				this.Quantite = null;
				this.Reference_Fournisseur = null;
				this.Reference_Organisme_Certificateur = null;
				this.Sous_Categorie = null;
				this.Sous_Conditionnement= null;
				this.Tare_Colis = null;
				this.Tare_Palette= null;
				this.Tare_UVC= null;
				this.Total = null;
				this.Type_Conditionnement = null;
				this.Type_Palette = null;
				this.Unite_Vente = null;
				this.UVC_Palette_Camion = null;
				this.UVC_Palette_Camion_Appro= null;
				this.Valide = false;
			}
		}
	}
}
