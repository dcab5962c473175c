using FontAwesome.Sharp;
using SelvoFen.App.BufferMemory;
using SelvoFen.App.Enums;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Actions_Specifiques;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Gestion;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.MonCompte;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using SelvoFen.Constants;
using SelvoFen.Strings.Enums;
using System.Collections.Generic;

namespace SelvoFen.App.Rise.Mvvm.Module
{
	/// <summary>
	/// The state InitializeModulesDisponiblesAsync and the shell read (initialised flag, tile
	/// masking, category order) and the four categories the initialisation chains that no other
	/// piece of Modules holds: Debug, Actions spécifiques, Mon compte and Préparateur.
	/// </summary>
	public static partial class Modules
	{
		#region Properties

		/// <summary>
		/// Set once the catalogue has been built; a forced initialisation rebuilds it anyway.
		/// </summary>
		private static bool initialized = false;

		/// <summary>
		/// Set from the company settings when the user's security is loaded: when true, the tiles
		/// the user has no right to are not generated at all.
		/// </summary>
		public static bool Masquer_Tuile { get; set; }

		/// <summary>
		/// Rank of each group in the menus, in the order the catalogue yields them, so a menu sorted
		/// by category then by Order keeps the modules of one group together.
		/// </summary>
		private static readonly Dictionary<ResourceKeys, int> CategoriesOrder = new Dictionary<ResourceKeys, int>()
		{
			{ ResourceKeys.Page_Actions_Specifiques_Categorie_Debug, 1 },
			{ ResourceKeys.Page_Actions_Specifiques_Categorie_Generateurs, 2 },
			{ ResourceKeys.Vues, 3 },
			{ ResourceKeys.Stocks, 4 },
			{ ResourceKeys.Comptes, 5 },
			{ ResourceKeys.Gestion, 6 },
			{ ResourceKeys.Parametre, 7 },
			{ ResourceKeys.MenuQualiteGrp_Analyses, 8 },
			{ ResourceKeys.MenuQualiteGrp_CAPE, 9 },
			{ ResourceKeys.MenuQualiteGrp_Eau, 10 },
			{ ResourceKeys.MenuQualiteGrp_BaseDocumentaire, 11 },
			{ ResourceKeys.MenuQualiteGrp_BaseDocumentaire_Securite, 12 },
			{ ResourceKeys.Page_Mon_Compte_Categorie_Mon_Compte, 13 },
			{ ResourceKeys.Page_Mon_Compte_Categorie_Gestionnaire_Demandes, 14 },
			{ ResourceKeys.Parametres_GROUP_GESTION, 15 },
			{ ResourceKeys.Limites_Preparations, 16 },
			{ ResourceKeys.GestionSecurite, 17 },
			{ ResourceKeys.Param_PLAN_DE_CONTRÔLEGroup, 18 },
			{ ResourceKeys.Param_GLOBAL_TICKET_GROUP, 19 },
			{ ResourceKeys.Param_BUDGET_GROUP, 20 },
			{ ResourceKeys.Param_PersonnelGroup, 21 },
			{ ResourceKeys.Param_AVOIR_GROUP, 22 },
			{ ResourceKeys.Param_GLOBAL_PAYS_GROUP, 23 },
			{ ResourceKeys.Param_GLOBAL_Adresse_GROUP, 24 },
			{ ResourceKeys.Param_CommandeACHATGroup, 25 },
			{ ResourceKeys.Fermeture_Module, 26 },
			{ ResourceKeys.Param_ARTICLEGroup, 27 },
			{ ResourceKeys.Param_Contaminants_Groupe, 28 },
			{ ResourceKeys.Page_Preparateur_Categorie_Fonctionnalites_Preparateur, 29 },
			{ ResourceKeys.Logistique, 30 },
			{ ResourceKeys.Facturation, 31 },
			{ ResourceKeys.Achats, 32 },
			{ ResourceKeys.Ressources_humaines, 33 },
			{ ResourceKeys.rise_Ventes_Groupement_Ventes, 34 },
			{ ResourceKeys.rise_Ventes_Groupement_Ventes_Connexes, 35 },
			{ ResourceKeys.rise_Ventes_Groupement_Commandes, 36 },
			{ ResourceKeys.rise_Ventes_Groupement_Pilotage, 37 },
			{ ResourceKeys.GestionAchats, 38 },
			{ ResourceKeys.ChargeDeTravailAchats, 39 },
			{ ResourceKeys.Courriels, 40 },
			{ ResourceKeys.PromotionAchats, 41 },
			{ ResourceKeys.GestionFinancement, 42 },
			{ ResourceKeys.Repertoire, 43 },
			{ ResourceKeys.Repertoire_Contacts, 44 },
			{ ResourceKeys.Repertoire_Tiers, 45 },
			{ ResourceKeys.Repertoire_Prestataires_Groupe, 46 },
			{ ResourceKeys.Tableaux_de_bord, 47 },
			{ ResourceKeys.Indicateurs_de_pilotage, 48 },
		};

		#endregion

		#region Initialisation

		/// <summary>
		/// Modules shown only in a debug build (IsDebug): the routine logs.
		/// </summary>
		private static IEnumerable<Module> InitializeModulesDisponibles_Debug()
		{
			yield return new Module
			{
				MainMenu = MainMenus.ActionsSpecifiques,
				Title = ResourceKeys.Vue_Routines_Logs_Module_Title,
				Groupement = ResourceKeys.Page_Actions_Specifiques_Categorie_Debug,
				Order = 1,
				SecuriteKey = SecurityKeys.Admin,
				LogoFontAwesomeSharp = IconChar.ListCheck,
				IsDebug = true,
				GoTo = async module => await new LazyViewModel<Vue_Routine_LogsPageViewModel>(() => WeakBufferMemory.Current.GetOrCreate(() => new Vue_Routine_LogsPageViewModel())).AutoNavigateAsync(module),
			};
		}

		/// <summary>
		/// Specific actions: the generator of warehouse addresses. The form is built anew on each
		/// opening, since it keeps the ranges typed in.
		/// </summary>
		private static IEnumerable<Module> InitializeModulesDisponibles_ActionsSpecifiques()
		{
			yield return new Module
			{
				MainMenu = MainMenus.ActionsSpecifiques,
				Title = ResourceKeys.Adresse_Generator_Module_Title,
				Groupement = ResourceKeys.Page_Actions_Specifiques_Categorie_Generateurs,
				Order = 1,
				SecuriteKey = SecurityKeys.Adresses_DepotMenu,
				LogoFontAwesomeSharp = IconChar.LocationPin,
				GoTo = async module => await new LazyViewModel<AdresseGeneratorPageViewModel>(() => new AdresseGeneratorPageViewModel()).AutoNavigateAsync(module),
			};
		}

		/// <summary>
		/// The connected user's own pages. They carry no security key: every user reaches his
		/// leaves, appointments, alerts, requests and his password.
		/// </summary>
		private static IEnumerable<Module> InitializeModulesDisponibles_MonCompte()
		{
			yield return new Module
			{
				MainMenu = MainMenus.MonCompte,
				Title = ResourceKeys.Mes_Conges_Module_Title,
				Groupement = ResourceKeys.Page_Mon_Compte_Categorie_Mon_Compte,
				Order = 1,
				LogoFontAwesomeSharp = IconChar.CalendarDays,
				GoTo = async module => await new LazyViewModel<MesCongesPageViewModel>(() => WeakBufferMemory.Current.GetOrCreate(() => new MesCongesPageViewModel())).AutoNavigateAsync(module),
			};
			yield return new Module
			{
				MainMenu = MainMenus.MonCompte,
				Title = ResourceKeys.Mes_RDV_Co_Module_Title,
				Groupement = ResourceKeys.Page_Mon_Compte_Categorie_Mon_Compte,
				Order = 2,
				LogoFontAwesomeSharp = IconChar.HandshakeSimple,
				GoTo = async module => await new LazyViewModel<MesRDVCoPageViewModel>(() => WeakBufferMemory.Current.GetOrCreate(() => new MesRDVCoPageViewModel())).AutoNavigateAsync(module),
			};
			yield return new Module
			{
				MainMenu = MainMenus.MonCompte,
				Title = ResourceKeys.Mes_Alertes_Module_Title,
				Groupement = ResourceKeys.Page_Mon_Compte_Categorie_Mon_Compte,
				Order = 3,
				LogoFontAwesomeSharp = IconChar.ExclamationTriangle,
				GoTo = async module => await new LazyViewModel<MesAlertesPageViewModel>(() => WeakBufferMemory.Current.GetOrCreate(() => new MesAlertesPageViewModel())).AutoNavigateAsync(module),
			};
			// The form edits the connected user; it is built anew on each opening so no typed
			// password stays in memory.
			yield return new Module
			{
				MainMenu = MainMenus.MonCompte,
				Title = ResourceKeys.Reinitialiser_MDP_Module_Title,
				Groupement = ResourceKeys.Page_Mon_Compte_Categorie_Mon_Compte,
				Order = 4,
				LogoFontAwesomeSharp = IconChar.Lock,
				GoTo = async module => await new LazyViewModel<ResetMDPPageViewModel>(() => new ResetMDPPageViewModel(ShellViewModel.Current.ConnectedUser)).AutoNavigateAsync(module),
			};
			yield return new Module
			{
				MainMenu = MainMenus.MonCompte,
				Title = ResourceKeys.Mes_Tickets_Module_Title,
				Groupement = ResourceKeys.Page_Mon_Compte_Categorie_Gestionnaire_Demandes,
				Order = 1,
				LogoFontAwesomeSharp = IconChar.Ticket,
				GoTo = async module => await new LazyViewModel<MesTicketsPageViewModel>(() => WeakBufferMemory.Current.GetOrCreate(() => new MesTicketsPageViewModel())).AutoNavigateAsync(module),
			};
		}

		/// <summary>
		/// The warehouse picker's functions: the pallet correction, a window built anew on each
		/// opening without a pallet chosen.
		/// </summary>
		private static IEnumerable<Module> InitializeModulesDisponibles_Preparateur()
		{
			yield return new Module
			{
				MainMenu = MainMenus.Preparateur,
				Title = ResourceKeys.Correction_Palette_Title,
				Groupement = ResourceKeys.Page_Preparateur_Categorie_Fonctionnalites_Preparateur,
				Order = 4,
				SecuriteKey = SecurityKeys.Pool_ListStock_Page_Action_Correction_Palette_Menu,
				LogoFontAwesomeSharp = IconChar.Pallet,
				GoTo = async module => await new LazyViewModel<CorrectionPaletteWindowViewModel>(() => new CorrectionPaletteWindowViewModel(), false).AutoNavigateAsync(module),
			};
		}

		#endregion
	}
}
