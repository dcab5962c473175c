/*
 * Builds the application's catalogue of menu modules and runs their navigation. Each per-area
 * iterator yields Module objects that carry a main menu, a title, a group, an order, a security
 * key, an icon and a GoTo delegate that opens the matching page view model.
 * InitializeModulesDisponiblesAsync concatenates these iterators into one list, awaits
 * InitializeAsync on every module, then publishes the result in ModulesDisponibles and sets the
 * shared initialized flag. ExecuteTaskModuleAsync runs a module's navigation only when the network
 * service reports a connection. GetCategoryOrder reads group ordering from the shared
 * CategoriesOrder map.
 */
using FontAwesome.Sharp;
using SelvoFen.App.BufferMemory;
using SelvoFen.App.Enums;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Achats;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Dashboards;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Logistique;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.RH;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Ventes;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Extensions;
using SelvoFen.Strings.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.Module
{

	public static partial class Modules
	{
		#region Properties 
		/// <summary>
		/// Stays null until the first initialization finishes. A forced re-initialization replaces
		/// it with a new list, so callers that kept the old reference keep seeing the old modules.
		/// </summary>
		public static IEnumerable<Module> ModulesDisponibles { get; private set; }

		#endregion

		#region Methods 


		/// <summary>
		/// Gives the display order of a category. A key that is not in CategoriesOrder yields 0, so
		/// unknown categories share order 0 with any category explicitly mapped to 0.
		/// </summary>
		public static int GetCategoryOrder(ResourceKeys resource)
		{
			int toReturn = 0;
			// On a miss, TryGetValue writes default(int), which is 0, into toReturn. The
			// initializer above is overwritten either way.
			CategoriesOrder.TryGetValue(resource, out toReturn);
			return toReturn;
		} 
		#endregion
		#region ExecuteTaskModuleAsync
		public static async Task ExecuteTaskModuleAsync(Func<Module, Task> GoTo, Module module, object sender, string tileName)
		{
			// When offline, the service decides how to react, and the method returns before
			// navigating, so the side menu stays as it was.
			if (!NetworkAvailabilityService.Current.IsConnected)
			{
				NetworkAvailabilityService.Current.WhatToDoIfNotConnected();
				return;
			}
			await GoTo(module);
			// The side menu is hidden only after the navigation task completes. If GoTo throws,
			// this line is skipped and the menu stays visible.
			ShellViewModel.Current.SideMenuVisible = false;
		}
		#endregion
		#region Mutliples bases 

		/// <summary>
		/// Concat is lazy. None of the yield iterators runs until the combined sequence is
		/// enumerated, which happens at the ToList call below.
		/// </summary>
		private static IEnumerable<Module> And(this IEnumerable<Module> baseItems, IEnumerable<Module> modulesToAdd)
		{
			return System.Linq.Enumerable.Concat(baseItems, modulesToAdd);
		}

		#endregion

		#region Initialisation

		/// <summary>
		/// Does nothing after a successful run unless force is true. The chaining order below sets
		/// the list order, from the Debug modules first to the Dashboards modules last.
		/// </summary>
		public static async Task InitializeModulesDisponiblesAsync(bool force = false, CancellationToken ct = default(CancellationToken))
		{
			if (!initialized || force)
			{
				IEnumerable < Module > toReturn = new List<Module>()
				.And(InitializeModulesDisponibles_Debug())
				.And(InitializeModulesDisponibles_ActionsSpecifiques())
				.And(InitializeModulesDisponibles_Stocks())
				.And(InitializeModulesDisponibles_Qualite())
				.And(InitializeModulesDisponibles_MonCompte())
				.And(InitializeModulesDisponibles_Parametres())
				.And(InitializeModulesDisponibles_Preparateur())
				.And(InitializeModulesDisponibles_Logistique())
				.And(InitializeModulesDisponibles_Rh())
				.And(InitializeModulesDisponibles_Ventes())
				.And(InitializeModulesDisponibles_Achats())
				.And(InitializeModulesDisponibles_Gestion())
				.And(InitializeModulesDisponibles_Repertoire())
				.And(InitializeModulesDisponibles_Dashboards())
				;

			
				// Materializing runs each iterator exactly once, so every Module object is created
				// once. Without this, each later enumeration would build fresh Module instances,
				// and the state set by InitializeAsync would be lost.
				toReturn = toReturn.ToList();

				// Each module is initialized before the list becomes visible through
				// ModulesDisponibles.
				await toReturn.ForEachAsync_Securise(async item => 
				{
					await item.InitializeAsync();
				});

				// Publishing and setting the flag come after initialization. If an exception
				// escapes the await above, neither line runs, initialized stays false, and the
				// next call rebuilds the whole list.
				ModulesDisponibles = toReturn;
				initialized = true;
			}
		}

		/// <summary>
		/// Yields six modules. Most take their title from a resource key, but one uses a literal
		/// TitleContent. Although they come from one method, their groups span Logistique,
		/// Facturation and Achats. Order values repeat within Logistique (two entries use 1), and
		/// nothing in this method decides between them.
		/// </summary>
		private static IEnumerable<Module> InitializeModulesDisponibles_Logistique()
		{
			yield return new Module
			{
				MainMenu = MainMenus.Navigation,
				Title = ResourceKeys.Ondotal,
				Groupement = ResourceKeys.Logistique,
				Order=1,
				SecuriteKey =  SecurityKeys.Ondotal,
				LogoFontAwesomeSharp = IconChar.FileExport,
				GoTo = async module => await new LazyViewModel<Ordres_TransportPageViewModel>(() => WeakBufferMemory.Current.GetOrCreate(() => new Ordres_TransportPageViewModel())).AutoNavigateAsync(module),
			};
			yield return new Module
			{
				MainMenu = MainMenus.Navigation,
				Title = ResourceKeys.Conteneurs,
				Groupement = ResourceKeys.Logistique,
				Order=1,
				SecuriteKey =  SecurityKeys.Conteneurs,
				LogoFontAwesomeSharp = IconChar.Box,
				GoTo = async module => await new LazyViewModel<ConteneursPageViewModel>(() => WeakBufferMemory.Current.GetOrCreate(() => new ConteneursPageViewModel())).AutoNavigateAsync(module),
			};
			yield return new Module
			{
				MainMenu = MainMenus.Navigation,
				Title = ResourceKeys.CalendrierReceptions,
				Groupement = ResourceKeys.Logistique,
				Order=2,
				SecuriteKey =  SecurityKeys.CalendrierReceptions,
				LogoFontAwesomeSharp = IconChar.CalendarDays,
				GoTo = async module => await new LazyViewModel<CalendrierReceptionsPageViewModel>(() => WeakBufferMemory.Current.GetOrCreate(() => new CalendrierReceptionsPageViewModel())).AutoNavigateAsync(module),
			};
			yield return new Module
			{
				MainMenu = MainMenus.Navigation,
				TitleContent = "Organisation réceptions",
				Groupement = ResourceKeys.Logistique,
				Order=3, 
				SecuriteKey =  SecurityKeys.OrganisationReceptions,
				LogoFontAwesomeSharp = IconChar.CalendarDays,
				GoTo = async module => await new LazyViewModel<OrganisationReceptionWindowViewModel>(() => new OrganisationReceptionWindowViewModel(), false).AutoNavigateAsync(module),
			};
			yield return new Module
			{
				MainMenu = MainMenus.Navigation,
				Title = ResourceKeys.FacturesFournisseursTransport,
				Groupement = ResourceKeys.Facturation,
				Order=2,
				SecuriteKey =  SecurityKeys.Factures_FOU_TRANSPORT,
				LogoFontAwesomeSharp = IconChar.FileInvoiceDollar,
				GoTo = async module => await new LazyViewModel<Factures_Fournisseur_TransportPageViewModel>(() => WeakBufferMemory.Current.GetOrCreate(() => new Factures_Fournisseur_TransportPageViewModel())).AutoNavigateAsync(module),
			};
			yield return new Module
			{
				MainMenu = MainMenus.Navigation,
				Title = ResourceKeys.Tarifs_Transport,
				Groupement = ResourceKeys.Achats,
				Order=1,
				SecuriteKey =  SecurityKeys.Tarifs_TRANSPORT,
				LogoFontAwesomeSharp = IconChar.FileInvoiceDollar,
				GoTo = async module => await new LazyViewModel<Tarifs_TransportPageViewModel>(() => WeakBufferMemory.Current.GetOrCreate(() => new Tarifs_TransportPageViewModel())).AutoNavigateAsync(module),
			};
		}
		/// <summary>
		/// Dashboard modules sit under the Profilage main menu. Each factory calls the view model
		/// constructor directly instead of going through WeakBufferMemory. Within Tableaux_de_bord,
		/// Direction is 1, Ventes is 2 and Stocks is 3, while Objectifs Commerciaux is ordered 2
		/// within a separate group.
		/// </summary>
		private static IEnumerable<Module> InitializeModulesDisponibles_Dashboards()
		{

			yield return new Module
			{
				MainMenu = MainMenus.Profilage,
				TitleContent = "TDB Ventes",
				Groupement = ResourceKeys.Tableaux_de_bord,
				Order=2,
				SecuriteKey =  SecurityKeys.Tableaux_de_bord_Ventes,
				LogoFontAwesomeSharp = IconChar.Gauge,
				GoTo = async module => await new LazyViewModel<SalesDashboardPageViewModel>(() => new SalesDashboardPageViewModel()).AutoNavigateAsync(module),
			};
			yield return new Module
			{
				MainMenu = MainMenus.Profilage,
				TitleContent = "TDB Direction",
				Groupement = ResourceKeys.Tableaux_de_bord,
				Order=1,
				SecuriteKey =  SecurityKeys.Tableaux_de_bord_Direction,
				LogoFontAwesomeSharp = IconChar.Gauge,
				GoTo = async module => await new LazyViewModel<DirectionDashboardPageViewModel>(() => new DirectionDashboardPageViewModel()).AutoNavigateAsync(module),
			};
			yield return new Module
			{
				MainMenu = MainMenus.Profilage,
				TitleContent = "TDB Stocks",
				Groupement = ResourceKeys.Tableaux_de_bord,
				Order=3,
				SecuriteKey =  SecurityKeys.Tableaux_de_bord_Stocks,
				LogoFontAwesomeSharp = IconChar.Gauge,
				GoTo = async module => await new LazyViewModel<StocksDashboardPageViewModel>(() => new StocksDashboardPageViewModel()).AutoNavigateAsync(module),
			};
			yield return new Module
			{
				MainMenu = MainMenus.Profilage,
				TitleContent = "Objectifs Commerciaux",
				Groupement = ResourceKeys.Indicateurs_de_pilotage,
				Order=2,
				SecuriteKey =  SecurityKeys.Objectifs_Commerciaux,
				LogoFontAwesomeSharp = IconChar.Gauge,
				GoTo = async module => await new LazyViewModel<Objectif_CommerciauxPageViewModel>(() => new Objectif_CommerciauxPageViewModel()).AutoNavigateAsync(module),
			};
		}
		/// <summary>
		/// Yields five Ressources_humaines modules, ordered 1 to 5: Salaries, Conges,
		/// Planning_conges, Formations and Formations_Analytiques. Each resolves its page through
		/// WeakBufferMemory.
		/// </summary>
		private static IEnumerable<Module> InitializeModulesDisponibles_Rh()
		{
			yield return new Module
			{
				MainMenu = MainMenus.RessourcesHumaines,
				Title = ResourceKeys.Conges,
				Groupement = ResourceKeys.Ressources_humaines,
				Order=2,
				SecuriteKey =  SecurityKeys.Conges,
				LogoFontAwesomeSharp = IconChar.CalendarDays,
				GoTo = async module => await new LazyViewModel<CongesPageViewModel>(() => WeakBufferMemory.Current.GetOrCreate(() => new CongesPageViewModel())).AutoNavigateAsync(module),
			};
			yield return new Module
			{
				MainMenu = MainMenus.RessourcesHumaines,
				Title = ResourceKeys.Planning_conges,
				Groupement = ResourceKeys.Ressources_humaines,
				Order=3,
				SecuriteKey =  SecurityKeys.Planning_conges,
				LogoFontAwesomeSharp = IconChar.CalendarDays,
				GoTo = async module => await new LazyViewModel<CongesSchedulePageViewModel>(() => WeakBufferMemory.Current.GetOrCreate(() => new CongesSchedulePageViewModel())).AutoNavigateAsync(module),
			};
			yield return new Module
			{
				MainMenu = MainMenus.RessourcesHumaines,
				Title = ResourceKeys.Salaries,
				Groupement = ResourceKeys.Ressources_humaines,
				Order=1,
				SecuriteKey =  SecurityKeys.Salaries,
				LogoFontAwesomeSharp = IconChar.UserLarge,
				GoTo = async module => await new LazyViewModel<SalariesPageViewModel>(() => WeakBufferMemory.Current.GetOrCreate(() => new SalariesPageViewModel())).AutoNavigateAsync(module),
			};
			yield return new Module
			{
				MainMenu = MainMenus.RessourcesHumaines,
				Title = ResourceKeys.Formations,
				Groupement = ResourceKeys.Ressources_humaines,
				Order=4,
				SecuriteKey =  SecurityKeys.Vue_Formation_List,
				LogoFontAwesomeSharp = IconChar.Chalkboard,
				GoTo = async module => await new LazyViewModel<FormationsPageViewModel>(() => WeakBufferMemory.Current.GetOrCreate(() => new FormationsPageViewModel())).AutoNavigateAsync(module),
			};
			// This entry shares SecurityKeys.Vue_Formation_List with the Formations entry above.
			// Any check on SecuriteKey treats the two menu items the same way.
			yield return new Module
			{
				MainMenu = MainMenus.RessourcesHumaines,
				Title = ResourceKeys.Formations_Analytiques,
				Groupement = ResourceKeys.Ressources_humaines,
				Order=5,
				SecuriteKey = SecurityKeys.Vue_Formation_List,
				LogoFontAwesomeSharp = IconChar.ChalkboardUser,
				GoTo = async module => await new LazyViewModel<Vue_Formation_List_AnalytiquePageViewModel>(() => WeakBufferMemory.Current.GetOrCreate(() => new Vue_Formation_List_AnalytiquePageViewModel())).AutoNavigateAsync(module),
			};


		}

		#endregion
	}
}
