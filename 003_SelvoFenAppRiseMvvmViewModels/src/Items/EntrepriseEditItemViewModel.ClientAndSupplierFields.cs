namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items;

using Entities_Lists;
using Enums;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.Entities;
using SelvoFen.Strings;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Splat;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using static SelvoFen.App.Rise.Mvvm.Verifications;

/// <summary>
/// Represents the view model for editing an entreprise item.
/// </summary>
/// <remarks>
/// The <see cref="EntrepriseEditItemViewModel"/> class is responsible for handling the editing of
/// entreprise information. It encapsulates the logic and data required for the view to bind and
/// interact with the user interface.
/// </remarks>
public partial class EntrepriseEditItemViewModel : ObservableEditItemViewModel<Entreprise>
{
	#region Public Properties

	/// <summary>Gets or sets the list of client list modes of payment.</summary>
	[Reactive]
	public List<Vue_Mode_Reglement_List> Client_List_Mode_Reglement { get; set; }

	/// <summary>Gets or sets the list of client list types.</summary>
	[Reactive]
	public List<Vue_Type_Client_List> Client_List_Type_Client { get; set; }

	/// <summary>Gets or sets the list of client list payment deadlines.</summary>
	[Reactive]
	public List<Vue_Delai_Reglement_List> Client_List_Delai_Reglement { get; set; }

	/// <summary>Gets or sets the list of articles.</summary>
	[Reactive]
	public BindingList<Client_ArticleItemViewModel> ListArticle { get; set; }

	/// <summary>Gets or sets the list of deleted articles.</summary>
	[Reactive]
	public List<Client_ArticleItemViewModel> ListArticle_Supprimes { get; set; }

	/// <summary>Gets or sets the list of excluded articles.</summary>
	[Reactive]
	public BindingList<Vue_Client_Article_RHD_List> ListArticle_Exclu { get; set; }

	/// <summary>Gets or sets the list of deleted excluded articles.</summary>
	[Reactive]
	public List<Vue_Client_Article_RHD_List> ListArticle_Exclu_Supprimes { get; set; }

	/// <summary>Gets or sets the list of client carriers.</summary>
	[Reactive]
	public List<Vue_Transporteur_List> List_Client_Transporteurs { get; set; }

	/// <summary>Gets or sets the client carriers.</summary>
	[Reactive]
	public VerificationField<System.Collections.ObjectModel.ObservableCollection<Vue_Transporteur_List>> Client_Transporteurs { get; set; }

	/// <summary>Gets or sets the client carriers as initially loaded.</summary>
	[Reactive]
	public List<Vue_Transporteur_List> Client_Transporteurs_Base { get; set; }

	/// <summary>Gets the initially loaded carriers that are no longer selected.</summary>
	public List<Vue_Transporteur_List> Client_Transporteurs_Removed
	{
		// Recomputed on every read, and each read returns a new list. The property is not marked
		// Reactive and raises no change notification of its own, so a binding will not refresh
		// when the selection changes. Read it at the moment the difference is needed. A carrier
		// present in both the base list and the selection appears in neither Removed nor Added.
		get
		{
			List<Vue_Transporteur_List> lstValues = null;
			// Base minus selection. A null Client_Transporteurs, or a null Value inside it, counts
			// as an empty selection, so every initially loaded carrier is reported as removed. A
			// null base yields an empty list. Example: base {A, B, C} with selection {B, C, D}
			// gives {A}. Order follows the base list, and a carrier listed twice in the base and
			// not selected is returned twice.
			return lstValues = (Client_Transporteurs_Base ?? new List<Vue_Transporteur_List>()).Where(x => !(Client_Transporteurs?.Value ?? new System.Collections.ObjectModel.ObservableCollection<Vue_Transporteur_List>()).Contains(x)).ToList();
		}
	}

	/// <summary>Gets the selected carriers that were not initially loaded.</summary>
	public List<Vue_Transporteur_List> Client_Transporteurs_Added
	{
		// Mirror of Client_Transporteurs_Removed with the roles swapped. It is also rebuilt on
		// every read, with no change notification of its own. Together the two lists give the
		// whole difference between what was loaded and what is now chosen. Nothing here writes
		// anything back; the lists only describe the change, and the caller decides what to do
		// with them.
		get
		{
			List<Vue_Transporteur_List> lstValues = null;
			// Selection minus base. A null base counts as empty, so the whole selection is
			// reported as added. A null field or Value yields an empty list. Example: base {A, B,
			// C} with selection {B, C, D} gives {D}, in selection order. Membership is decided by
			// Contains, so it follows whatever equality Vue_Transporteur_List defines. If that is
			// reference equality, the selection must hold the same instances as the base list.
			// Otherwise a carrier kept selected, but held as a different object, shows up in both
			// Added and Removed.
			return lstValues = (Client_Transporteurs?.Value ?? new System.Collections.ObjectModel.ObservableCollection<Vue_Transporteur_List>()).Where(x => !(Client_Transporteurs_Base ?? new List<Vue_Transporteur_List>()).Contains(x)).ToList();
		}
	}

	/// <summary>
	/// Gets or sets the <see cref="VerificationField{T}"/> for the client's direct delivery time in hours.
	/// </summary>
	[Reactive]
	public VerificationField<int?> Client_Direct_Delai_Livraison_En_Heures { get; set; }

	/// <summary>
	/// Gets or sets the <see cref="VerificationField{T}"/> for the client's direct delivery time in hours selected value.
	/// </summary>
	[Reactive]
	public VerificationField<Tuple<int?, string>> Client_Direct_Delai_Livraison_En_Heures_Selected { get; set; }

	/// <summary>Gets or sets the list of client direct delivery time in hours.</summary>
	[Reactive]
	public List<Tuple<int?, string>> Client_List_Direct_Delai_Livraison_En_Heures { get; set; }

	/// <summary>
	/// Gets or sets the <see cref="VerificationField{T}"/> for the client's depot delivery time in hours.
	/// </summary>
	[Reactive]
	public VerificationField<int?> Client_Depot_Delai_Livraison_En_Heures { get; set; }

	/// <summary>
	/// Gets or sets the <see cref="VerificationField{T}"/> for the client's depot delivery time in hours selected value.
	/// </summary>
	[Reactive]
	public VerificationField<Tuple<int?, string>> Client_Depot_Delai_Livraison_En_Heures_Selected { get; set; }

	/// <summary>Gets or sets the list of client depot delivery time in hours.</summary>
	[Reactive]
	public List<Tuple<int?, string>> Client_List_Depot_Delai_Livraison_En_Heures { get; set; }

	/// <summary>
	/// Gets or sets the <see cref="VerificationField{T}"/> for the client's packiong list choice.
	/// </summary>
	[Reactive]
	public VerificationField<bool> Client_Packing_List { get; set; }

	/// <summary>
	/// Gets or sets the <see cref="VerificationField{T}"/> for the client's trade sector.
	/// </summary>
	[Reactive]
	public VerificationField<Vue_Secteur_Prestataire_List> Prestataire_Secteur_Prestataire { get; set; }

	/// <summary>Gets or sets the list of client trade sector.</summary>
	[Reactive]
	public List<Vue_Secteur_Prestataire_List> Prestataire_List_Secteur_Prestataire { get; set; }

	#endregion

	#region Supplier Properties

	/// <summary>
	/// Gets or sets the <see cref="VerificationField{T}"/> for the supplier's code.
	/// </summary>
	[Reactive]
	public VerificationField<string> Fournisseur_Code { get; set; }

	/// <summary>
	/// Gets or sets the <see cref="VerificationField{T}"/> for the supplier's blocked status.
	/// </summary>
	[Reactive]
	public VerificationField<bool?> Fournisseur_Bloque { get; set; }

	/// <summary>
	/// Gets or sets the <see cref="VerificationField{T}"/> for the supplier's tariff slice.
	/// </summary>
	[Reactive]
	public VerificationField<int> Fournisseur_Tranche_Tarif { get; set; }

	/// <summary>
	/// Gets or sets the <see cref="VerificationField{T}"/> for the supplier's closure start date.
	/// </summary>
	[Reactive]
	public VerificationField<DateTime?> Fournisseur_Date_Debut_Fermeture { get; set; }

	/// <summary>
	/// Gets or sets the <see cref="VerificationField{T}"/> for the supplier's closure end date.
	/// </summary>
	[Reactive]
	public VerificationField<DateTime?> Fournisseur_Date_Fin_Fermeture { get; set; }

	/// <summary>
	/// Gets or sets the <see cref="VerificationField{T}"/> for the supplier's paying account.
	/// </summary>
	[Reactive]
	public VerificationField<string> Fournisseur_Compte_Payeur { get; set; }

	/// <summary>
	/// Gets or sets the <see cref="VerificationField{T}"/> for the supplier's comment.
	/// </summary>
	[Reactive]
	public VerificationField<string> Fournisseur_Commentaire { get; set; }

	/// <summary>
	/// Gets or sets the <see cref="VerificationField{T}"/> for the supplier's incoterm city.
	/// </summary>
	[Reactive]
	public VerificationField<string> Fournisseur_Incoterm_Ville { get; set; }

	/// <summary>
	/// Gets or sets the <see cref="VerificationField{T}"/> for the supplier's incoterm customs duty.
	/// </summary>
	[Reactive]
	public VerificationField<bool?> Fournisseur_Incoterm_Droit_Douane { get; set; }

	/// <summary>
	/// Gets or sets the <see cref="VerificationField{T}"/> for the supplier's big import option.
	/// </summary>
	[Reactive]
	public VerificationField<bool> Fournisseur_Grand_Import { get; set; }

	/// <summary>
	/// Gets or sets the <see cref="VerificationField{T}"/> for the supplier's incoterm sea freight option.
	/// </summary>
	[Reactive]
	public VerificationField<bool?> Fournisseur_Incoterm_Fret_Maritime { get; set; }

	/// <summary>
	/// Gets or sets the <see cref="VerificationField{T}"/> for the supplier's incoterm transport option.
	/// </summary>
	[Reactive]
	public VerificationField<bool?> Fournisseur_Incoterm_Transport { get; set; }

	/// <summary>
	/// Gets or sets the <see cref="VerificationField{T}"/> for the supplier's incoterm insurance option.
	/// </summary>
	[Reactive]
	public VerificationField<bool?> Fournisseur_Incoterm_Assurance { get; set; }

	/// <summary>
	/// Gets or sets the <see cref="VerificationField{T}"/> for the supplier's delivery days count.
	/// </summary>
	[Reactive]
	public VerificationField<int> Fournisseur_Nb_Jrs_Livraison { get; set; }

	/// <summary>
	/// Gets or sets the <see cref="VerificationField{T}"/> for the supplier's sector.
	/// </summary>
	[Reactive]
	public VerificationField<Vue_Secteur_List> Fournisseur_Secteur { get; set; }

	/// <summary>
	/// Gets or sets the <see cref="VerificationField{T}"/> for the supplier's incoterm.
	/// </summary>
	[Reactive]
	public VerificationField<Vue_Incoterm_List> Fournisseur_Incoterm { get; set; }

	/// <summary>
	/// Gets or sets the <see cref="VerificationField{T}"/> for the supplier's value added tax rate.
	/// </summary>
	[Reactive]
	public VerificationField<Vue_Taux_TVA_List> Fournisseur_Taux_TVA { get; set; }

	/// <summary>
	/// Gets or sets the <see cref="VerificationField{T}"/> for the supplier's mode of payment.
	/// </summary>
	[Reactive]
	public VerificationField<Vue_Mode_Reglement_List> Fournisseur_Mode_Reglement { get; set; }

	/// <summary>
	/// Gets or sets the <see cref="VerificationField{T}"/> for the supplier's payment deadline.
	/// </summary>
	[Reactive]
	public VerificationField<Vue_Delai_Reglement_List> Fournisseur_Delai_Reglement { get; set; }

	/// <summary>
	/// Gets or sets the <see cref="VerificationField{T}"/> for the supplier's currency.
	/// </summary>
	[Reactive]
	public VerificationField<Vue_Devise_List> Fournisseur_Devise { get; set; }

	/// <summary>
	/// Gets or sets the <see cref="VerificationField{T}"/> for the supplier's transport package option.
	/// </summary>
	[Reactive]
	public VerificationField<bool> Fournisseur_Forfait_Transport { get; set; }

	/// <summary>
	/// Gets or sets the <see cref="VerificationField{T}"/> for the supplier's maritime option.
	/// </summary>
	[Reactive]
	public VerificationField<bool> Fournisseur_Maritime { get; set; }

	/// <summary>
	/// Gets or sets the <see cref="VerificationField{T}"/> for the supplier's documentary remise preference.
	/// </summary>
	[Reactive]
	public VerificationField<bool> Fournisseur_Remise_Documentaire { get; set; }

	/// <summary>
	/// Gets or sets the <see cref="VerificationField{T}"/> for the supplier's obligatory pallet exchange preference.
	/// </summary>
	[Reactive]
	public VerificationField<bool> Fournisseur_Echange_Palette_Obligatoire { get; set; }

	/// <summary>
	/// Gets or sets the <see cref="VerificationField{T}"/> for the supplier's agent.
	/// </summary>
	[Reactive]
	public VerificationField<Vue_Fournisseur_List> Fournisseur_Agent { get; set; }

	/// <summary>
	/// Gets or sets the <see cref="VerificationField{T}"/> for the supplier's lot definition.
	/// </summary>
	[Reactive]
	public VerificationField<string> Fournisseur_Lot_Definition { get; set; }

	/// <summary>
	/// Gets or sets the <see cref="VerificationField{T}"/> for the supplier's lot mode identification UVC.
	/// </summary>
	[Reactive]
	public VerificationField<string> Fournisseur_Lot_Mode_Identification_UVC { get; set; }

	/// <summary>
	/// Gets or sets the <see cref="VerificationField{T}"/> for the supplier's lot mode identification UVC for DDM.
	/// </summary>
	[Reactive]
	public VerificationField<string> Fournisseur_Lot_Mode_Identification_UVC_DDM { get; set; }

	#endregion
}
