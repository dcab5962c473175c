/*
 * Builds the menu entries for the Achats and Gestion main menus as two lazy iterators. Each yields
 * Module descriptors that pair display data (a resource-keyed title and group, an order, a
 * security key and an icon) with a GoTo navigation delegate. Nothing runs until a caller
 * enumerates one of the private methods, and every enumeration creates fresh Module objects. When
 * a GoTo delegate runs, it wraps a page view model factory in a LazyViewModel and awaits
 * AutoNavigateAsync with the module. That factory goes through the shared WeakBufferMemory.Current
 * buffer's GetOrCreate instead of calling the constructor directly.
 */
using System.Collections.Generic;

using FontAwesome.Sharp;

using SelvoFen.App.BufferMemory;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Achats;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Gestion;
using SelvoFen.Constants;
using SelvoFen.Strings.Enums;
using Enums = SelvoFen.App.Enums;

namespace SelvoFen.App.Rise.Mvvm.Module;
public static partial class Modules
{
	/// <summary>
	/// Yields ten purchasing entries, all tagged MainMenus.Achats, across four groups:
	/// GestionAchats, ChargeDeTravailAchats, Courriels and PromotionAchats. Order values repeat
	/// between groups and do not follow yield position; in PromotionAchats the sequence is 2, 1, 3.
	/// </summary>
	private static IEnumerable<SelvoFen.App.Rise.Mvvm.Module.Module> InitializeModulesDisponibles_Achats()
	{
		// Every entry in this file follows this GoTo pattern. The delegate receives the module
		// being opened and passes it to AutoNavigateAsync. The constructor call sits in a lambda
		// handed to GetOrCreate, so WeakBufferMemory.Current decides whether a new page view model
		// is built. Every entry passes the same false argument to LazyViewModel.
		yield return new SelvoFen.App.Rise.Mvvm.Module.Module()
		{
			MainMenu = Enums.MainMenus.Achats,
			Title = ResourceKeys.ArticlesPageTitle,
			Groupement = ResourceKeys.GestionAchats,
			Order = 1,
			SecuriteKey = SecurityKeys.BaseDeDonnees_Achats_ComAchats_MenuPrincipal,

			LogoFontAwesomeSharp = IconChar.Calendar,
			GoTo = async module => await new LazyViewModel<ComAchatPageViewModel>(() => WeakBufferMemory.Current.GetOrCreate(() => new ComAchatPageViewModel()), false).AutoNavigateAsync(module)
		};

		// Yielded before the Factures entry but given Order 3 against Factures' 1, so anything
		// that orders this group by Order rather than by enumeration puts Factures first. The
		// title uses the Fournisseurs key while the page opened is the supplier Avoirs view.
		yield return new SelvoFen.App.Rise.Mvvm.Module.Module()
		{
			MainMenu = Enums.MainMenus.Achats,
			Title = ResourceKeys.Fournisseurs,
			Groupement = ResourceKeys.ChargeDeTravailAchats,
			Order = 3,
			SecuriteKey = SecurityKeys.BaseDeDonnees_Achats_Avoir_MenuPrincipal,

			LogoFontAwesomeSharp = IconChar.DollarSign,
			GoTo = async module => await new LazyViewModel<Avoirs_FournisseurPageViewModel>(() => WeakBufferMemory.Current.GetOrCreate(() => new Avoirs_FournisseurPageViewModel()), false).AutoNavigateAsync(module)
		};

		yield return new SelvoFen.App.Rise.Mvvm.Module.Module()
		{
			MainMenu = Enums.MainMenus.Achats,
			Title = ResourceKeys.Factures,
			Groupement = ResourceKeys.ChargeDeTravailAchats,
			Order = 1,
			SecuriteKey = SecurityKeys.BaseDeDonnees_Achats_Factures_MenuPrincipal,

			LogoFontAwesomeSharp = IconChar.FileInvoiceDollar,
			GoTo = async module => await new LazyViewModel<Factures_FournisseurPageViewModel>(() => WeakBufferMemory.Current.GetOrCreate(() => new Factures_FournisseurPageViewModel()), false).AutoNavigateAsync(module)
		};

		// First of four Courriels entries, whose Order runs 1 to 4 in yield sequence. Its title
		// key is Prospections, while the page and the security key both refer to purchase
		// contracts.
		yield return new SelvoFen.App.Rise.Mvvm.Module.Module()
		{
			MainMenu = Enums.MainMenus.Achats,
			Title = ResourceKeys.Prospections,
			Groupement = ResourceKeys.Courriels,

			Order = 1,
			SecuriteKey = SecurityKeys.BaseDeDonnees_Achats_Contrats_MenuPrincipal,

			LogoFontAwesomeSharp = IconChar.FileContract,
			GoTo = async module => await new LazyViewModel<Contrats_AchatPageViewModel>(() => WeakBufferMemory.Current.GetOrCreate(() => new Contrats_AchatPageViewModel()), false).AutoNavigateAsync(module)
		};

		yield return new SelvoFen.App.Rise.Mvvm.Module.Module()
		{
			MainMenu = Enums.MainMenus.Achats,
			Title = ResourceKeys.Commandes,
			Groupement = ResourceKeys.Courriels,

			Order = 2,
			SecuriteKey = SecurityKeys.BaseDeDonnees_Achats_Commandes_MenuPrincipal,

			LogoFontAwesomeSharp = IconChar.CartShopping,
			GoTo = async module => await new LazyViewModel<Commandes_FournisseurPageViewModel>(() => WeakBufferMemory.Current.GetOrCreate(() => new Commandes_FournisseurPageViewModel()), false).AutoNavigateAsync(module)
		};

		yield return new SelvoFen.App.Rise.Mvvm.Module.Module()
		{
			MainMenu = Enums.MainMenus.Achats,
			Title = ResourceKeys.BordereauxExp,
			Groupement = ResourceKeys.Courriels,

			Order = 3,
			SecuriteKey = SecurityKeys.BaseDeDonnees_Achats_Expeditions_MenuPrincipal,

			LogoFontAwesomeSharp = IconChar.TruckRampBox,
			GoTo = async module => await new LazyViewModel<Expedition_FournisseursPageViewModel>(() => WeakBufferMemory.Current.GetOrCreate(() => new Expedition_FournisseursPageViewModel()), false).AutoNavigateAsync(module)
		};

		// Opens the pallet-items reception list. It is guarded by its own
		// Vue_Reception_Palette_Items key rather than a general Achats key.
		yield return new SelvoFen.App.Rise.Mvvm.Module.Module()
		{
			MainMenu = Enums.MainMenus.Achats,
			Title = ResourceKeys.ReceptionFournisseurs,
			Groupement = ResourceKeys.Courriels,

			Order = 4,
			SecuriteKey = SecurityKeys.BaseDeDonnees_Achats_Vue_Reception_Palette_Items_MenuPrincipal,

			LogoFontAwesomeSharp = IconChar.Palette,
			GoTo = async module => await new LazyViewModel<Vue_Reception_Palette_Items_ListPageViewModel>(() => WeakBufferMemory.Current.GetOrCreate(() => new Vue_Reception_Palette_Items_ListPageViewModel()), false).AutoNavigateAsync(module)
		};

		// Promotions and Ristournes (below) share SecuriteKey
		// BaseDeDonnees_Achats_Promos_MenuPrincipal, so any permission check by key grants or
		// hides both together. Changing one key without the other splits their access.
		yield return new SelvoFen.App.Rise.Mvvm.Module.Module()
		{
			MainMenu = Enums.MainMenus.Achats,
			Title = ResourceKeys.Promotions,
			Groupement = ResourceKeys.PromotionAchats,
			Order = 2,
			SecuriteKey = SecurityKeys.BaseDeDonnees_Achats_Promos_MenuPrincipal,

			LogoFontAwesomeSharp = IconChar.Discord,
			GoTo = async module => await new LazyViewModel<Promos_AchatPageViewModel>(() => WeakBufferMemory.Current.GetOrCreate(() => new Promos_AchatPageViewModel()), false).AutoNavigateAsync(module)
		};

		// Yielded second but carries Order 1 in PromotionAchats. It uses the broad
		// BaseDeDonnees_Achats_MenuPrincipal key rather than a page-specific one.
		yield return new SelvoFen.App.Rise.Mvvm.Module.Module()
		{
			MainMenu = Enums.MainMenus.Achats,
			Title = ResourceKeys.PromoFournisseursCascade,
			Groupement = ResourceKeys.PromotionAchats,
			Order = 1,
			SecuriteKey = SecurityKeys.BaseDeDonnees_Achats_MenuPrincipal,

			LogoFontAwesomeSharp = IconChar.Sellcast,
			GoTo = async module => await new LazyViewModel<Promo_Fournisseur_CascadePageViewModel>(() => WeakBufferMemory.Current.GetOrCreate(() => new Promo_Fournisseur_CascadePageViewModel()), false).AutoNavigateAsync(module)
		};

		yield return new SelvoFen.App.Rise.Mvvm.Module.Module()
		{
			MainMenu = Enums.MainMenus.Achats,
			Title = ResourceKeys.Ristournes,
			Groupement = ResourceKeys.PromotionAchats,
			Order = 3,
			SecuriteKey = SecurityKeys.BaseDeDonnees_Achats_Promos_MenuPrincipal,

			LogoFontAwesomeSharp = IconChar.Percent,
			GoTo = async module => await new LazyViewModel<Ristourne_FournisseurPageViewModel>(() => WeakBufferMemory.Current.GetOrCreate(() => new Ristourne_FournisseurPageViewModel()), false).AutoNavigateAsync(module)
		};
	}

	/// <summary>
	/// Yields six management entries, all under MainMenus.Gestion and the GestionFinancement group.
	/// Order runs 4 through 9 in yield sequence, and values 1 to 3 are not used in this method.
	/// </summary>
	private static IEnumerable<SelvoFen.App.Rise.Mvvm.Module.Module> InitializeModulesDisponibles_Gestion()
	{
		// Uses the same DollarSign icon as the Achats Fournisseurs entry, so icons are not unique
		// across modules and cannot identify an entry.
		yield return new SelvoFen.App.Rise.Mvvm.Module.Module()
		{
			MainMenu = Enums.MainMenus.Gestion,
			Title = ResourceKeys.Analyse,
			Groupement = ResourceKeys.GestionFinancement,
			Order = 4,
			SecuriteKey = SecurityKeys.BaseDeDonnees_Gestion_Analyse_Marge_MenuPrincipal,

			LogoFontAwesomeSharp = IconChar.DollarSign,
			GoTo = async module => await new LazyViewModel<Vue_Analyse_Marge_CommandePageViewModel>(() => WeakBufferMemory.Current.GetOrCreate(() => new Vue_Analyse_Marge_CommandePageViewModel()), false).AutoNavigateAsync(module)
		};

		// Enveloppes and the next entry, Reservations, use the Envelope and EnvelopeOpen icons and
		// each has its own Gestion_Gestion security key, so their access can be granted
		// separately.
		yield return new SelvoFen.App.Rise.Mvvm.Module.Module()
		{
			MainMenu = Enums.MainMenus.Gestion,
			Title = ResourceKeys.Enveloppes,
			Groupement = ResourceKeys.GestionFinancement,
			Order = 5,
			SecuriteKey = SecurityKeys.BaseDeDonnees_Gestion_Gestion_EnveloppeDollars,

			LogoFontAwesomeSharp = IconChar.Envelope,
			GoTo = async module => await new LazyViewModel<Enveloppe_DollarsPageViewModel>(() => WeakBufferMemory.Current.GetOrCreate(() => new Enveloppe_DollarsPageViewModel()), false).AutoNavigateAsync(module)
		};

		yield return new SelvoFen.App.Rise.Mvvm.Module.Module()
		{
			MainMenu = Enums.MainMenus.Gestion,
			Title = ResourceKeys.Reservations,
			Groupement = ResourceKeys.GestionFinancement,

			Order = 6,
			SecuriteKey = SecurityKeys.BaseDeDonnees_Gestion_Gestion_ReservationDollars,

			LogoFontAwesomeSharp = IconChar.EnvelopeOpen,
			GoTo = async module => await new LazyViewModel<Reservation_DollarsPageViewModel>(() => WeakBufferMemory.Current.GetOrCreate(() => new Reservation_DollarsPageViewModel()), false).AutoNavigateAsync(module)
		};

		// This entry and the following Option entry both use IconChar.PiggyBank, so in the menu
		// they differ only by title.
		yield return new SelvoFen.App.Rise.Mvvm.Module.Module()
		{
			MainMenu = Enums.MainMenus.Gestion,
			Title = ResourceKeys.DeblocagesFinanciers,
			Groupement = ResourceKeys.GestionFinancement,
			Order = 7,
			SecuriteKey = SecurityKeys.BaseDeDonnees_Gestion_Gestion_Deblocage_Financier_EnveloppeDollars,

			LogoFontAwesomeSharp = IconChar.PiggyBank,
			GoTo = async module => await new LazyViewModel<Deblocage_Financier_EnveloppesPageViewModel>(() => WeakBufferMemory.Current.GetOrCreate(() => new Deblocage_Financier_EnveloppesPageViewModel()), false).AutoNavigateAsync(module)
		};

		yield return new SelvoFen.App.Rise.Mvvm.Module.Module()
		{
			MainMenu = Enums.MainMenus.Gestion,
			Title = ResourceKeys.Options_billet_de_1000_,
			Groupement = ResourceKeys.GestionFinancement,
			Order = 8,
			SecuriteKey = SecurityKeys.BaseDeDonnees_Gestion_Gestion_Option_Dollars_MenuPrincipal,

			LogoFontAwesomeSharp = IconChar.PiggyBank,
			GoTo = async module => await new LazyViewModel<Option_DollarPageViewModel>(() => WeakBufferMemory.Current.GetOrCreate(() => new Option_DollarPageViewModel()), false).AutoNavigateAsync(module)
		};

		// The title key is FacturesExtourne while the page and the security key refer to invoice
		// generation. Order 9 makes it the highest-numbered GestionFinancement entry here.
		yield return new SelvoFen.App.Rise.Mvvm.Module.Module()
		{
			MainMenu = Enums.MainMenus.Gestion,
			Title = ResourceKeys.FacturesExtourne,
			Groupement = ResourceKeys.GestionFinancement,
			Order = 9,
			SecuriteKey = SecurityKeys.BaseDeDonnees_Gestion_Gestion_GenerationFactures_MenuPrincipal,

			LogoFontAwesomeSharp = IconChar.MoneyBill,
			GoTo = async module => await new LazyViewModel<Generation_FacturesPageViewModel>(() => WeakBufferMemory.Current.GetOrCreate(() => new Generation_FacturesPageViewModel()), false).AutoNavigateAsync(module)
		};
	}
}
