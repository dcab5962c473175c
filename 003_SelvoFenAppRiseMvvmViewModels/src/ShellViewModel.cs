/*
 * Holds the application shell's state as a single shared instance in Current. That state covers
 * the side menu, the window title, the flyout, the connected user and the child view models for
 * login, notifications and the home page. The constructor wires reactive subscriptions so that
 * changing ConnectedUser, SideMenuItem or the search text updates the dependent properties, and it
 * calls Reset to create the child view models. InitializeAsync must then be called once with the
 * host's callbacks. It runs eleven counted startup steps through InitializeActionAsync, which
 * updates the "(n / total)" loading text shared with the login view. The "Waiting for connection"
 * step blocks until ConnectedUser is set, and only then are security, the home page and the tabs
 * saved by SaveOpenedTabs loaded.
 */
using SelvoFen.App.Constants;
using SelvoFen.App.DataStores;
using SelvoFen.App.Enums;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.Enumerations;
using SelvoFen.App.Rise.Mvvm.Module;
using SelvoFen.App.Rise.Mvvm.ViewModels.Controls.Login;
using SelvoFen.App.Rise.Mvvm.ViewModels.Controls.Notifications;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Home;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using SelvoFen.Helpers;
using SelvoFen.Reports;
using SelvoFen.Strings.Enums;
using SelvoFen.Strings.Helpers;
using Newtonsoft.Json;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Application = System.Windows.Application;
using TabControl = System.Windows.Controls.TabControl;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.Strings;

namespace SelvoFen.App.Rise.Mvvm.ViewModels
{
    public partial class ShellViewModel : ShellViewModelBase
    {
        #region Members

        public long? identifierinsertedorupdated;
        public bool? isInsertionDone;
        public bool skipMood;
        /// <summary>
        /// Set by the App when it was started on another server (-u= -p= -adresse= -port=): the
        /// "Loading environment" step then keeps that address and port.
        /// </summary>
        public bool keepStartEnvironment;

        #region Steps To Count

        /// <summary>
        /// Denominator of the "(n / total)" loading text. The eleven fixed terms match, one for
        /// one, the InitializeActionAsync calls in InitializeAsync outside the debug loop. With the
        /// defaults the result is 11; with DEBUG_IS_SIMULATE_LOADING on it becomes 11 + 4 = 15,
        /// covering the extra simulated steps.
        /// </summary>
        public int STEPS_COUNT
        {
            get
            {
                return
                1 /* LoadTheme */
                + 1 /* LoadLanguage */
                + 1 /* ShowLoginZone */
                + 1 /* LoadEnvironment */
                + 1 /* WaitForConnection */
                + 1 /* SaveConnectedUser */
                + 1 /* LoadSecurity */
                + 1 /* ClearCache */
                + 1 /* LoadFirstPage */
                + 1 /* ReopenTabs */
                + 1 /* ShowMainControl */
                + (DEBUG_IS_SIMULATE_LOADING ? DEBUG_COUNT_SIMULATE_LOADING : 0);
            }
        }

        #endregion Steps To Count

        #region Steps To Count

        /// <summary>
        /// Starts at 1 so the first step reads "(1 / 11)", and InitializeActionAsync increments it
        /// only after a step's action returns. Neither Reset nor InitializeAsync sets it back, so a
        /// second run keeps counting from where the first stopped.
        /// </summary>
        public int STEPS_PROGRESS = 1;

        #endregion Steps To Count

        #region GenerateTilesForFavorites

        public Func<string, Task> FuncToGenerateTiles;

        #endregion GenerateTilesForFavorites

        #region AnotherWindow For Score

        /// <summary>
        /// Stored by the first startup step; AnotherWindowAsync calls it only when it is set and a
        /// user is connected.
        /// </summary>
        private Func<Task> ActionToLaunchAnotherWindow;

        #endregion AnotherWindow For Score

        #region Action to Select environment

        /// <summary>
        /// Assigned in the "Loading environment" step; SelectEnvironmentCommand calls it only while
        /// no user is connected.
        /// </summary>
        private Action ActionToSelectEnvironment;

        #endregion Action to Select environment

        #region Action to open logs

        /// <summary>
        /// Assigned in the "Loading environment" step and called by OpenLogsCommand.
        /// </summary>
        private Action ActionToOpenLogs;

        #endregion Action to open logs

        #region PickAPicture

        /// <summary>
        /// Host-supplied picker, assigned in the "Loading environment" step together with
        /// ActionToPickAFile.
        /// </summary>
        public Func<Task<FichierItemViewModel>> ActionToPickAPicture;

        #endregion PickAPicture

        #region PickAFile

        public Func<Task<FichierItemViewModel>> ActionToPickAFile;

        #endregion PickAFile

        #region Switch Language

        /// <summary>
        /// Receives the language restored from the local cache during the "Loading/Setting
        /// Language" step.
        /// </summary>
        private Action<Language> ActionToSwitchLanguage;

        #endregion Switch Language
        #endregion Members

        #region MainMenus

        /// <summary>
        /// Showing the menu selects Favorites and hiding it clears the selection; both cases also
        /// empty the search text (see the first subscription in the constructor).
        /// </summary>
        [Reactive] public bool SideMenuVisible { get; set; }
        [Reactive] public MainMenus? SideMenuItem { get; set; }
        [Reactive] public bool MenuIsSelected { get; set; }
        [Reactive] public bool SideMenuIsSearching { get; set; }
        [Reactive] public bool SideMenuIsFavorites { get; set; }
        /// <summary>
        /// Any non-empty value switches SideMenuItem to Results.
        /// </summary>
        [Reactive] public string SideMenuSearchText { get; set; }
        /// <summary>
        /// Only changes matter, not the value: SearchMenuCommand flips it, and each flip re-runs
        /// GoSearchMenu.
        /// </summary>
        [Reactive] public bool FireEventSearchMenu { get; set; }
        /// <summary>
        /// Host callback that rebuilds the menu tiles from the filter string computed in
        /// GoSearchMenu.
        /// </summary>
        public Func<string, Task> FuncToGenerateTilesInMenu { get; set; }

        /// <summary>
        /// Sets the reactive defaults before subscribing, then calls Reset so the child view models
        /// exist before InitializeAsync uses them. It also registers callbacks on static services
        /// that read back through Current when they run later.
        /// </summary>
        public ShellViewModel()
        {
            Console.WriteLine($"{NasAvailability.Current.IsConnected}");
            SideMenuItem = null;
            SideMenuVisible = false;
            MenuIsSelected = false;
            SideMenuIsSearching = false;
            SideMenuIsFavorites = false;
            FireEventSearchMenu = false;
            // WhenAnyValue emits the current value immediately, so at construction this already
            // runs once with false, clearing SideMenuItem and the search text.
            this.WhenAnyValue(x => x.SideMenuVisible).Subscribe(async x =>
            {
                SideMenuSearchText = string.Empty;
                if (x)
                {
                    SideMenuItem = MainMenus.Favorites;
                }
                else
                {
                    SideMenuItem = null;
                }
            });
            this.WhenAnyValue(x => x.SideMenuSearchText).Subscribe(async x =>
            {
                if (!string.IsNullOrEmpty(x))
                {
                    SideMenuItem = MainMenus.Results;
                }
            });
            // Leaving Results, or selecting any other entry, clears the search text and
            // regenerates the tiles. Switching to Results does nothing here, so results refresh
            // through FireEventSearchMenu. Example: with the text "abc" and Favorites then
            // selected, the text is cleared and GoSearchMenu passes the favorites marker.
            this.WhenAnyValue(x => x.SideMenuItem).Subscribe(async x =>
            {
                if (x != MainMenus.Results)
                {
                    SideMenuSearchText = string.Empty;
                    await GoSearchMenu();
                }
            });
            // Skip(1) drops the initial false, so tiles are not generated merely by constructing
            // the view model.
            this.WhenAnyValue(x => x.FireEventSearchMenu)
                .Skip(1)
                .Subscribe(async x =>
                {
                    await GoSearchMenu();
                });

            IsLoading = true;
            LoadingText = string.Empty;
            TitlePageBase = string.Empty;
            ConnectedUser = null;
            Flyout_IsOpen = false;
            Flyout_Title = string.Empty;
            Flyout_Content = string.Empty;

            // PageTitleService gets a setter for TitlePageBase, and the subscription below derives
            // the displayed TitlePage from it.
            PageTitleService.Current.Initialize(s => TitlePageBase = s);
            this.WhenAnyValue(x => x.TitlePageBase, x => x.DouchetteConnectee, x => x.DouchetteConnecteeBatteryLevel)
                .Subscribe(x =>
                {
                    // Example: base "Stock", DouchetteConnectee "D12" and battery 80 give "Stock -
                    // Douch. conn. D12 Batt. : 80%". With an empty DouchetteConnectee the title is
                    // just "Stock", and with no battery level the battery part is omitted.
                    TitlePage = x.Item1 + (string.IsNullOrEmpty(x.Item2)
                        ? string.Empty
                        : " - Douch. conn. " + x.Item2 + (DouchetteConnecteeBatteryLevel.HasValue
                            ? " Batt. : " + DouchetteConnecteeBatteryLevel.ToString() + "%"
                            : string.Empty));
                });

            // FlyoutService opens the flyout by setting its title and content and then raising
            // Flyout_IsOpen.
            FlyoutService.Current.Initialize((title, content) =>
            {
                Flyout_Title = title;
                Flyout_Content = content;
                Flyout_IsOpen = true;
            });

            // UserIsConnected is true exactly when ConnectedUser is non-null; the "Waiting for
            // connection" step polls it.
            this.WhenAnyValue(x => x.ConnectedUser)
                .Select(x => x != null)
                .ToPropertyEx(this, x => x.UserIsConnected);
            // Runs on every ConnectedUser change, including the initial null, but only if
            // ActionToConfigureSentryUser has been set.
            this.WhenAnyValue(x => x.ConnectedUser).Subscribe(async x =>
            {
                ActionToConfigureSentryUser?.Invoke();
            });
            this.WhenAnyValue(x => x.ConnectedUser).Subscribe(async x =>
            {
                // With no user, the lookup is made with the default value of the user's Salarie
                // key.
                Salarie = await DataAccessService.Current.SalarieDataStore.GetViewItemAsync((ConnectedUser?.Salarie).GetValueOrDefault(), false);
            });
            this.WhenAnyValue(x => x.ConnectedUser).Subscribe(async x =>
            {
                // Also runs with null when the user is cleared, so the HTTP keeper always holds
                // the latest value.
                HttpClientConnectedUserKeeperService.Current.SetUser(x);
            });
            this.WhenAnyValue(x => x.Salarie)
                .Select(x => x?.Prenom + " " + x?.Nom?.ToUpper())
                .ToPropertyEx(this, x => x.Fullname);
            // Skip(1) ignores the initial null. A user with a zero or missing Identifiant gets an
            // empty list, and a null result from the store also becomes an empty list.
            this.WhenAnyValue(x => x.ConnectedUser)
                .Skip(1)
                .Subscribe(async x =>
                {
                    ConnectedUserType_Ticket = (x?.Identifiant ?? 0) != 0
                        ? (await DataAccessService.Current.Utilisateur_Type_TicketDataStore.GetViewItemsLeftAsync(x?.Identifiant ?? 99999999))?.ToList() ?? new List<Vue_Utilisateur_Type_Ticket_List>()
                        : new List<Vue_Utilisateur_Type_Ticket_List>();
                });
            // Skip(1) ignores the initial pair, so the home page's post-login initialization runs
            // once both a user is set and the main control is shown. That happens at the last
            // startup step, and again whenever either value changes while both conditions hold.
            this.WhenAnyValue(x => x.ConnectedUser, x => x.ShowMainControl)
                .Skip(1)
                .Subscribe(async x =>
                {
                    if (x.Item1 != null && x.Item2)
                    {
                        await HomePageViewModel.Value.InitializeAfterUserConnectionAsync();
                    }
                });

            // Must precede InitializeAsync, which reads LoginViewModel and HomePageViewModel.
            Reset();

            // Resolves a sender's display name by looking up the employee with that mail address;
            // this gives null when none is found.
            MailSender.SetSenderNameFetcher(async address =>
                (await DataAccessService.Current.SalarieDataStore.GetSalarieWithMailAsync(address))?.GetFullName());

            // Records each report viewing with the report parameters serialized as JSON and the
            // current user's identifier. A blank observation is replaced by a fixed default text.
            ReportGenerator.SetAddVisuReportInformationFunction(async (dossier, report, parametres, utilisateur, observation) =>
            {
                await DataAccessService.Current.VisuReportTelerikDataStore.AddEntityAsync(new VisuReportTelerik()
                {
                    DateVisualisation = DateTime.Now,
                    DossierReport = dossier,
                    ReportName = report,
                    Parametres_Utilises = JsonConvert.SerializeObject(parametres),
                    Utilisateur = Current?.ConnectedUser?.Identifiant,
                    Utilisateur_Observation = string.IsNullOrWhiteSpace(observation) ? "FROM LAP'S : NO COMMENT SET" : observation
                });
            });
        }
		/// <summary>
		/// Derives the three menu flags, then has the host rebuild the tiles on the UI thread.
		/// Favorites with blank text passes the "%*FAVS*%" marker, searching passes the search
		/// text, and any other state passes an empty string. Favorites is checked first, so it wins
		/// over searching.
		/// </summary>
		private async Task GoSearchMenu()
        {
            SideMenuIsSearching = SideMenuItem == MainMenus.Results || !string.IsNullOrWhiteSpace(SideMenuSearchText);
            SideMenuIsFavorites = SideMenuItem == MainMenus.Favorites && string.IsNullOrWhiteSpace(SideMenuSearchText);
            MenuIsSelected = SideMenuItem.HasValue;


            if (FuncToGenerateTilesInMenu != null)
            {
                if (FuncToGenerateTilesInMenu != null)
                {
                    await DispatcherService.Current.RunOnUIAsync(async () =>
                    {
                        await FuncToGenerateTilesInMenu.Invoke(SideMenuIsFavorites 
                        ? "%*FAVS*%" : SideMenuIsSearching ? SideMenuSearchText : string.Empty);
                    });
                }

            }

		}

		#endregion MainMenus

		#region variables

		[Reactive] public Type PreviousType { get; set; }
        [Reactive] public bool IsLoading { get; set; }
        [Reactive] public string LoadingText { get; set; }
        [Reactive] public string TitlePage { get; set; }
        [Reactive] public string TitlePageBase { get; set; }
        /// <summary>
        /// Feeds the window title; an empty or null value hides the scanner part.
        /// </summary>
        [Reactive] public string DouchetteConnectee { get; set; }
        [Reactive] public int? DouchetteConnecteeBatteryLevel { get; set; }
        [Reactive] public Language Language { get; set; }
        [Reactive] public bool ShowMainControl { get; set; }
        [ObservableAsProperty] public bool UserIsConnected { get; }
        [Reactive] public Utilisateur ConnectedUser { get; set; }
        [Reactive] public Salarie Salarie { get; set; }
        [ObservableAsProperty] public string Fullname { get; }
        [Reactive] public string EnvironmentName { get; set; }
        /// <summary>
        /// Never null: it starts empty, and every assignment in the ConnectedUser subscription
        /// falls back to an empty list.
        /// </summary>
        [Reactive] public List<Vue_Utilisateur_Type_Ticket_List> ConnectedUserType_Ticket { get; set; } = new List<Vue_Utilisateur_Type_Ticket_List>();
        [Reactive] public Depot SelectedDepot { get; set; }

        [Reactive] public string Flyout_Title { get; set; }
        [Reactive] public string Flyout_Content { get; set; }
        [Reactive] public bool Flyout_IsOpen { get; set; }

        [Reactive] public LoginViewModel LoginViewModel { get; private set; }
        [Reactive] public NotificationsViewModel NotificationsViewModel { get; private set; }
        [Reactive] public LazyViewModel<HomePageViewModel> HomePageViewModel { get; private set; }
        public readonly ThemeTelerikInstalled THEME_SELECTED = ThemeTelerikInstalled.Windows8;
        public readonly bool AUTO_LOG_DEBUG = true;
        /// <summary>
        /// When true, adds DEBUG_COUNT_SIMULATE_LOADING dummy steps and delays every step by
        /// DEBUG_TIME_SIMULATE_LOADING milliseconds.
        /// </summary>
        public readonly bool DEBUG_IS_SIMULATE_LOADING = false;
        public readonly int DEBUG_TIME_SIMULATE_LOADING = 2000; // 2 Secondes
        public readonly int DEBUG_COUNT_SIMULATE_LOADING = 4;
        public readonly bool DEBUG_IS_SIMULATE_LONG_CONNEXION = false;
        public readonly int DEBUG_TIME_SIMULATE_LONG_CONNEXION = 4000; // 4 Secondes
		/// <summary>
		/// Current reads .Value in a static field initializer, so the instance is built as soon as
		/// the class is initialized rather than on first use of Current.
		/// </summary>
		private static Lazy<ShellViewModel> ShellViewModelInstance = new Lazy<ShellViewModel>(() =>
        {
            return new ShellViewModel();
        });

        public static ShellViewModel Current = ShellViewModelInstance.Value;

        #endregion variables

        #region Commands

        /// <summary>
        /// Each execution flips FireEventSearchMenu, which forces GoSearchMenu to run again with
        /// the current search text.
        /// </summary>
        public ReactiveCommand<Unit, Unit> SearchMenuCommand { get; private set; }
        public async Task SearchMenuCommandAsync()
        {
                try
                {
                    FireEventSearchMenu = !FireEventSearchMenu;
                }
                catch (Exception)
                {
                }
        }
        private void InitializeSearchMenuCommand()
        {
            SearchMenuCommand = ReactiveCommand.CreateFromTask(SearchMenuCommandAsync);
        }





        public ReactiveCommand<object, Unit> GoHomeCommand { get; private set; }
        /// <summary>
        /// Navigates through the lazy home page wrapper.
        /// </summary>
        private async void GoHomeAsync(object sender)
        {
            await HomePageViewModel.AutoNavigateAsync();
        }
        private void InitializeGoHomeCommand()
        {
            GoHomeCommand = Command.Create<object>(GoHomeAsync, this);
        }

        public ReactiveCommand<object, Unit> GoStatistiquesMenuCommand { get; private set; }
        private async void GoStatistiquesMenuAsync(object sender)
        {
            await Task.Delay(0);

            Window_Displayer_Service.Current.Get<IDisposable>(Window_Displayer_Service_Keys.Home_For_MainTileMenu_Shell);
        }
        private void InitializeGoStatistiquesMenuCommand()
        {
            GoStatistiquesMenuCommand = Command.Create<object>(GoStatistiquesMenuAsync, this);
        }



        public ReactiveCommand<Unit, Unit> SelectEnvironmentCommand { get; private set; }
        private async Task SelectEnvironmentCommandAsync()
        {
            await Task.Delay(0);
            // Environment selection is ignored once a user is connected.
            if (!UserIsConnected)
            {
                ActionToSelectEnvironment();
            }
        }
        private void InitializeSelectEnvironmentCommand()
        {
            SelectEnvironmentCommand = Command.CreateFromTask(SelectEnvironmentCommandAsync, this);
        }



        public ReactiveCommand<Unit, Unit> OpenLogsCommand { get; private set; }
        private async Task OpenLogsCommandAsync()
        {
            await Task.Delay(0);
            ActionToOpenLogs();
        }
        private void InitializeOpenLogsCommand()
        {
            OpenLogsCommand = Command.CreateFromTask(OpenLogsCommandAsync, this);
        }



        public ReactiveCommand<Unit, Unit> AnotherWindowCommand { get; private set; }
        public Action ActionToConfigureSentryUser { get; set; }
        /// <summary>
        /// Reads the connection state from the static Current instance rather than from this
        /// instance.
        /// </summary>
        private async Task AnotherWindowAsync()
        {
            if (ActionToLaunchAnotherWindow != null && Current.UserIsConnected)
            {
                await ActionToLaunchAnotherWindow();
            }
        }
        private void InitializeAnotherWindowCommand()
        {
            AnotherWindowCommand = Command.CreateFromTask(AnotherWindowAsync, this);
        }

        #endregion Commands
        #region SaveTabsOnExit
        /// <summary>
        /// Stores each closable tab that came from a module as a tuple of (MainMenu, Title,
        /// TitleContent, Groupement). ReopenSavedTabs matches on exactly these four fields in this
        /// order. A null tab collection saves an empty list, which replaces the previous session.
        /// </summary>
        public async Task SaveOpenedTabs()
        {
            var modulesActualiSes = ModelsOfTabControl?.Where(x => x.IsCloseButtonVisible && x.ModuleAppelant != null)
                .Select(x => new Tuple<MainMenus, ResourceKeys?, string, ResourceKeys>
                (x.ModuleAppelant.MainMenu, x.ModuleAppelant.Title, x.ModuleAppelant.TitleContent, x.ModuleAppelant.Groupement))
                .ToList();
            if (modulesActualiSes == null) modulesActualiSes = new List<Tuple<MainMenus, ResourceKeys?, string, ResourceKeys>>();

            await LocalCacheService.Current.ModulesStartCacheStore.Set(modulesActualiSes);
        }

        /// <summary>
        /// For each saved tuple, the available modules are reinitialized and the first module
        /// matching all four fields is launched; tuples with no match are skipped. After each
        /// launch it waits 100 ms, then waits up to about 2000 ms per open tab while that tab's
        /// CrudPageViewModel is loading. Example: with three loading tabs, one launch can wait
        /// about 6 s. Tabs whose view model is not a CrudPageViewModel do not wait.
        /// </summary>
        public async Task ReopenSavedTabs()
        {
            var modulesPrecedentSession = await LocalCacheService.Current.ModulesStartCacheStore.Get();
            if (modulesPrecedentSession == null)
                modulesPrecedentSession = new List<Tuple<MainMenus, ResourceKeys?, string, ResourceKeys>>();

            foreach (var module in modulesPrecedentSession)
            {
                await Modules.InitializeModulesDisponiblesAsync();
                Module.Module moduleToLaunch = Modules.ModulesDisponibles.FirstOrDefault(
                    x =>
                        x.MainMenu == module.Item1
                        && x.Title == module.Item2
                        && x.TitleContent == module.Item3
                        && x.Groupement == module.Item4);

                if (moduleToLaunch != null)
                {
                    await Modules.ExecuteTaskModuleAsync(moduleToLaunch.GoTo, moduleToLaunch, this, "App");
                    await Task.Delay(100);
                    CrudPageViewModel currentPageVm;
                    foreach (TabItemModel tabPage in ModelsOfTabControl)
                    {
                        int t0 = Environment.TickCount;
                        currentPageVm = (tabPage.ViewModel as CrudPageViewModel);
                        while ((currentPageVm?.IsLoading == true) && Environment.TickCount - t0 <= 2000)
                        {
                            await Task.Delay(100);
                        }
                    }
                }
            }
        }



        #endregion SaveTabsOnExit

        #region Initialize

        /// <summary>
        /// Steps run strictly in sequence, each wrapped by InitializeActionAsync to advance the
        /// progress text. The login form is shown and the API environment chosen before the method
        /// waits for a user. Security is loaded before any page opens, and IsLoading is cleared
        /// only after every step finishes, so an exception in a step leaves it true.
        /// </summary>
        public async Task InitializeAsync(Func<bool, Task> actionToSwitchTheme
            , Action<Language> actionToSwitchLanguage
            , System.Action actionToSelectEnvironment
            , Func<Task<FichierItemViewModel>> actionToPickAPicture
            , Func<Task<FichierItemViewModel>> actionToPickAFile
            , Action actionToOpenLogs
            , Func<Task> actionToLaunchAnotherWindow)
        {
            IsLoading = true;
            LoginViewModel.IsLoading = true;
					await InitializeActionAsync(async () =>
					{
						ActionToLaunchAnotherWindow = actionToLaunchAnotherWindow;
					}, ResourceKeys.Loading_But_ConstantParameters, "Loading/Setting theme");
					await InitializeActionAsync(async () =>
            {
                ActionToSwitchLanguage = actionToSwitchLanguage;

                // The language comes from the local cache and is passed on to the host, if the
                // host supplied a callback.
                Language = await LocalCacheService.Current.LanguageCacheStore.GetLastLanguageSelected();

                if (ActionToSwitchLanguage != null)
                {
                    ActionToSwitchLanguage(Language);
                }
            }, ResourceKeys.Loading_But_ConstantParameters, "Loading/Setting Language");

            await InitializeActionAsync(async () =>
            {
                await Task.Run(() => ShowMainControl = false);
                await Task.Run(() => LoginViewModel.ShowLoginForm = true);
            }, ResourceKeys.Loading_But_Dbname, "Showing login zone");

            await InitializeActionAsync(async () =>
            {
                ActionToPickAPicture = actionToPickAPicture;
                ActionToPickAFile = actionToPickAFile;
                ActionToSelectEnvironment = actionToSelectEnvironment;
                ActionToOpenLogs = actionToOpenLogs;
                await LoadBaseEnvironment();
            }, ResourceKeys.Loading_But_Dbname, "Loading environment");

            // Enables the login form, then polls every 100 ms with no time limit until
            // ConnectedUser becomes non-null, and hides the form afterwards.
            await InitializeActionAsync(async () =>
            {
                LoginViewModel.IsLoading = false;
                while (!UserIsConnected)
                {
                    await Task.Delay(100);
                }
                await Task.Run(() => LoginViewModel.ShowLoginForm = false);
                LoginViewModel.IsLoading = true;
            }, ResourceKeys.Loading_But_ReloadCache, "Waiting for connection");

            await InitializeActionAsync(async () =>
            {
				// Persists the connected user to the local cache so it can be restored later.
				await LocalCacheService.Current.UserConnectedCacheStore.SetLastConnectedUser(ConnectedUser);

            }, ResourceKeys.Loading_But_Security, "Saving connected user");
            #region debug simulate loading

            // Debug-only dummy steps. Each takes DEBUG_TIME_SIMULATE_LOADING inside the action
            // plus the same delay added by InitializeActionAsync, so 4 s each with the defaults.
            // Their French labels go through the string overload untranslated.
            if (DEBUG_IS_SIMULATE_LOADING)
            {
                for (int i = 0; i < DEBUG_COUNT_SIMULATE_LOADING; i++)
                {
                    string action = string.Empty;
                    switch (i)
                    {
                        case 0: action = "Préparation des commandes"; break;
                        case 1: action = "Empilement des cartons"; break;
                        case 2: action = "Attente des camions"; break;
                        case 3: action = "Synchronisation des montres"; break;
                        default: action = $"action{i}"; break;
                    }
                    await InitializeActionAsync(async () =>
                    {
                        await Task.Delay(DEBUG_TIME_SIMULATE_LOADING);

                    }, action);

                }
            }
            #endregion debug simulate loading

            await InitializeActionAsync(async () =>
            {
                await Task.Delay(0);

				// Load the security of the connected user for the SecurityService
				var security = await DataAccessService.Current.UtilisateurDataStore.GetSecurityOfAuthenticatedUserAsync(ConnectedUser?.Identifiant);
				var parametresEntreprise = await DataAccessService.Current.Parametre_EntrepriseDataStore.GetParametresActuelsAsync();

				// When no company parameters are returned, Masquer_Tuile defaults to true.
				Modules.Masquer_Tuile = parametresEntreprise?.Masquer_Tuile ?? true;
				SecurityService.Current.Initialize(security);
            }, ResourceKeys.Loading_But_Modules, "Loading security");

            // The offline data cache is emptied after login and before any page opens.
            await InitializeActionAsync(async () => await LocalCacheService.Current.OfflineDataCacheStore.ClearAsync(), ResourceKeys.Loading_But_Modules, "Reseting cache");



            await InitializeActionAsync(async () =>
            {
                await HomePageViewModel.AutoNavigateAsync(false);
            }, ResourceKeys.Loading_But_Modules, "Opening first page");

            await InitializeActionAsync(async () =>
            {
                await ReopenSavedTabs();
            }, ResourceKeys.Loading_But_Modules, "Reopening tabs");



            // The home page is navigated to again after the saved tabs reopen, and only then is
            // the main control shown and IsSignIn cleared.
            await InitializeActionAsync(async () =>
            {
                await HomePageViewModel.AutoNavigateAsync(false);
                await Task.Run(() => ShowMainControl = true);
                await Task.Run(() => LoginViewModel.IsSignIn = false);
            }, ResourceKeys.Loading_But_Modules, "Opening first page");


            IsLoading = false;
        }

        /// <summary>
        /// Unless keepStartEnvironment is set, switches the API to the production port and then the
        /// production address.
        /// </summary>
        private async Task LoadBaseEnvironment()
        {
            await Task.Delay(0);

            if (keepStartEnvironment)
                return;

            ApiRest.ChangePort(ApiRest.PORT_PRODUCTION);
            ApiRest.ChangeAdress(ApiRest.ADDRESS_PRODUCTION);
        }


        /// <summary>
        /// Replaces all three child view models with new instances; anything holding the previous
        /// instances keeps them.
        /// </summary>
        public void Reset()
        {
            LoginViewModel = new LoginViewModel();
            NotificationsViewModel = new NotificationsViewModel();
            HomePageViewModel = new LazyViewModel<HomePageViewModel>(() => new HomePageViewModel(), false);
        }

        /// <summary>
        /// The base commands are initialized before this class's own commands.
        /// </summary>
        protected override void InitializeCommands()
        {
            base.InitializeCommands();
            InitializeGoHomeCommand();
            InitializeGoStatistiquesMenuCommand();
            InitializeSearchMenuCommand();
            InitializeAnotherWindowCommand();
            InitializeSelectEnvironmentCommand();
            InitializeOpenLogsCommand();
        }

        /// <summary>
        /// Builds the text "&lt;text&gt;... (progress / total)" and copies it to the login view.
        /// Example: the third step with the defaults shows "&lt;text&gt;... (3 / 11)". The counter
        /// advances only after the action returns, so a failing step leaves it unchanged.
        /// </summary>
        private async Task InitializeActionAsync(Func<Task> action, string baseLoadingText, string logInformation = null)
        {
            logInformation = "Initializing ShellViewModel : " + (logInformation ?? baseLoadingText);

            LoadingText = baseLoadingText + "... (" + STEPS_PROGRESS.ToString()
                              + " / " + STEPS_COUNT.ToString() + ")";

            LoginViewModel.LoadingText = LoadingText;
            if (DEBUG_IS_SIMULATE_LOADING)
            {
                await Task.Delay(DEBUG_TIME_SIMULATE_LOADING);
            }
            await action();

            STEPS_PROGRESS++;
        }

        /// <summary>
        /// Translates the resource key and delegates to the string overload.
        /// </summary>
        private async Task InitializeActionAsync(Func<Task> action, ResourceKeys baseLoadingText, string logInformation = null)
        {
            await InitializeActionAsync(action, Translation.GetTranslation(baseLoadingText), logInformation);
        }




        #endregion Initialize
    }
}
