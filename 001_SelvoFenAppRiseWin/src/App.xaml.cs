/*
 * Boots the WPF desktop client. The constructor hooks Sentry error reporting, reads login and
 * server options from the command line and one environment variable, and gives the shared services
 * delegates to the private methods below for dispatching, dialogs, sounds, navigation windows and
 * reports. It then starts the two barcode scanner sources, binds a desktop window to each
 * Window_Displayer_Service key, and maps view model types to WPF views in Splat. OnStartup runs
 * later, when WPF starts the application: it may hand off to a Chocolatey upgrade and shut down,
 * then fixes French culture, software rendering and the themes. The message-box and report helpers
 * go through Dispatcher.Invoke, so the services can call them from any thread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Media;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using ControlzEx.Theming;
using MahApps.Metro.Theming;
using SelvoFen.App.BufferMemory;
using SelvoFen.App.Constants;
using SelvoFen.App.Enums;
using SelvoFen.App.Rise.Mvvm;
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.App.Rise.Mvvm.Logging;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Achats;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Actions_Specifiques;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Dashboards;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Gestion;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Home;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Logistique;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.MonCompte;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Preparateur;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Qualite;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Repertoire;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.RH;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Stocks;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Ventes;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using SelvoFen.App.Rise.Win.Forms;
using SelvoFen.App.Rise.Win.Helpers;
using SelvoFen.App.Rise.Win.Pages;
using SelvoFen.App.Rise.Win.Pages.Achats;
using SelvoFen.App.Rise.Win.Pages.Actions_Specifiques;
using SelvoFen.App.Rise.Win.Pages.Dashboards;
using SelvoFen.App.Rise.Win.Pages.Gestion;
using SelvoFen.App.Rise.Win.Pages.Home;
using SelvoFen.App.Rise.Win.Pages.Logistique;
using SelvoFen.App.Rise.Win.Pages.MonCompte;
using SelvoFen.App.Rise.Win.Pages.Preparateur;
using SelvoFen.App.Rise.Win.Pages.Qualite;
using SelvoFen.App.Rise.Win.Pages.RH;
using SelvoFen.App.Rise.Win.Pages.Stocks;
using SelvoFen.App.Rise.Win.Pages.Ventes;
using SelvoFen.App.Rise.Win.Properties;
using SelvoFen.App.Rise.Win.WindowControls;
using SelvoFen.App.Rise.Win.Windows;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;
using SelvoFen.Strings.Helpers;
using ReactiveUI;
using Sentry;
using Splat;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Win
{
    public partial class App : Application
    {

        /// <summary>
        /// Set only when "-u=" is on the command line and "-p=" too, or the password in
        /// PasswordVariable. It alone decides whether the server address and port are switched
        /// and whether the login form is prefilled; "-adresse=" or "-port=" given alone has no
        /// effect.
        /// </summary>
        bool IsAnotherInstance = false;

        /// <summary>
        /// The environment variable in which MainWindow.StartAnotherInstanceAsync hands its copy
        /// the password, instead of "-p=" on the command line.
        /// </summary>
        internal const string PasswordVariable = "SELVOFEN_PASSWORD";

        /// <summary>
        /// Runs after the constructor, once WPF starts the application. The update check comes
        /// first and runs only for installs under a Program Files prefix. If an upgrade is
        /// launched, shutdown has only been requested, and the rest of this method still runs in
        /// the same call, because CheckForUpdatesAndRestart returns normally.
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            // CacheService is set up before every other startup step, including the update check.
            SelvoFen.App.Services.CacheService.Current.Initialize();

            if (IsLaunchedFromProgramFiles())
            {
                // A failure here never stops startup: CheckForUpdatesAndRestart catches every
                // exception and only reports it in a message box.
                CheckForUpdatesAndRestart();
            }

            // Compact mode makes Telerik's Windows 11 theme use its smaller control sizes and
            // spacings. It is set before any window is built, so every control picks it up.
            Windows11ThemeSizeHelper.Helper.IsInCompactMode = true;
            // SoftwareOnly makes WPF render every window of this process without hardware
            // acceleration. It is set process-wide before the first window is created.
            RenderOptions.ProcessRenderMode = RenderMode.SoftwareOnly;

            // Logged before the culture below is applied, so anything formatted here still uses
            // the culture the process started with.
            Log.ForObject(this).Message("Application started").Send();

            // fr-FR is set on the current thread and, through the DefaultThread properties, on
            // every thread created afterwards. Dates and numbers therefore format the same way
            // everywhere, whatever the Windows regional settings, for example 1234.5 printed as
            // "1234,5".
            CultureInfo culture = new CultureInfo("fr-FR");
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
            CultureInfo.DefaultThreadCurrentCulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;

            // Telerik's LocalizationManager gets the same fr-FR culture as both its default and
            // its current culture, so texts inside Telerik controls match the thread culture set
            // just above.
            LocalizationManager.UseDynamicLocalization = false;
            LocalizationManager.DefaultCulture = culture;
            LocalizationManager.Manager.Culture = culture;

            // WPF bindings format values with an element's Language, which defaults to en-US
            // whatever the thread culture is. Overriding the metadata on FrameworkElement makes
            // every element default to the current culture, now fr-FR. OverrideMetadata may be
            // applied only once per type in a process, so this line must not run a second time.
            FrameworkElement.LanguageProperty.OverrideMetadata(typeof(FrameworkElement), new FrameworkPropertyMetadata(System.Windows.Markup.XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.IetfLanguageTag)));

            // The dark and light accent dictionaries are registered with ControlzEx's ThemeManager
            // through the MahApps provider. ChangeTheme below selects "Light.Accent1" by name, so
            // registration has to come first.
            ControlzEx.Theming.ThemeManager.Current.AddLibraryTheme(new LibraryTheme(new Uri("pack://application:,,,/SelvoFen.App.Rise.Win;component/CustomAccents/Dark.Accent1.xaml"), MahAppsLibraryThemeProvider.DefaultInstance));
            ControlzEx.Theming.ThemeManager.Current.AddLibraryTheme(new LibraryTheme(new Uri("pack://application:,,,/SelvoFen.App.Rise.Win;component/CustomAccents/Light.Accent1.xaml"), MahAppsLibraryThemeProvider.DefaultInstance));

            // base.OnStartup raises the Startup event. The theme switch and the Telerik theme
            // reload come after it.
            base.OnStartup(e);

            // Applies the light MahApps theme to the application's resources; the false argument
            // is ChangeTheme's high-contrast flag. Telerik controls have their own theme, so
            // MainWindow.ReloadTelerikTheme is then called to bring them in line.
            ControlzEx.Theming.ThemeManager.Current.ChangeTheme(this, "Light.Accent1", false);
            SelvoFen.App.Rise.Win.Windows.MainWindow.ReloadTelerikTheme(true);
        }

        /// <summary>
        /// Decides whether the update check runs by comparing the folder of the running assembly
        /// with fixed install prefixes on drive C, ignoring case. Example: "C:\Program Files\App\"
        /// matches, so the check runs. A copy run from "D:\Tools\App\" or from a user profile
        /// folder never checks for updates.
        /// </summary>
        private bool IsLaunchedFromProgramFiles()
        {
            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            return baseDirectory.StartsWith("C:\\Program Files", StringComparison.OrdinalIgnoreCase)
                || baseDirectory.StartsWith("C:\\Program Files (x86)", StringComparison.OrdinalIgnoreCase)
                || baseDirectory.StartsWith("C:\\Programmes", StringComparison.OrdinalIgnoreCase)
                || baseDirectory.StartsWith("C:\\\\Program Files", StringComparison.OrdinalIgnoreCase)
                || baseDirectory.StartsWith("C:\\\\Program Files (x86)", StringComparison.OrdinalIgnoreCase)
                || baseDirectory.StartsWith("C:\\\\Programmes", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Asks IsUpdateAvailable for a (available, current, new) triple and calls PerformUpgrade
        /// with the two version strings when the first item is true. Any exception from either step
        /// is caught, for example powershell.exe failing to start or the user cancelling the
        /// elevation prompt (Process.Start then throws). It is shown as a French message with
        /// e.Message only, and startup continues with the installed version.
        /// </summary>
        private void CheckForUpdatesAndRestart()
        {
            try
            {
                var update = IsUpdateAvailable();
                if (update.Item1)
                {
                    PerformUpgrade(update.Item2, update.Item3);
                }
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show("Exception lors de la mise à jour : " + e.Message);
            }
        }

        /// <summary>
        /// Runs "choco outdated" against the package feed in a hidden PowerShell and scans the
        /// output for the application's package line. Only the first matching line with at least
        /// four '|'-separated fields counts: field 1 is the installed version and field 2 the
        /// available one. Example: "&lt;id&gt;|1.4.2|1.5.0|false" gives (true, "1.4.2", "1.5.0").
        /// With no matching line, or empty output, the result is (false, "", "").
        /// </summary>
        private (bool, string, string) IsUpdateAvailable()
        {
            ProcessStartInfo startInfo = new ProcessStartInfo
            {
                FileName = "powershell.exe",
                Arguments = "-NoProfile -ExecutionPolicy Bypass -Command \"choco outdated --source=https://packages.example/v3/index.json\"",
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
                CreateNoWindow = true
            };
            // Chocolatey's bin folder is appended to the child's PATH, so the choco command
            // resolves even when the inherited PATH lacks it. EnvironmentVariables starts as a
            // copy of this process's environment, so the change applies to the child only.
            startInfo.EnvironmentVariables["PATH"] += ";C:\\ProgramData\\chocolatey\\bin";

            using (Process process = new Process { StartInfo = startInfo })
            {
                process.Start();
                // Standard output is read to its end before WaitForExit. Standard error is read
                // only to drain it; its text is discarded.
                string output = process.StandardOutput.ReadToEnd();
                process.StandardError.ReadToEnd();
                process.WaitForExit();

                if (!string.IsNullOrWhiteSpace(output))
                {
                    // Splitting on '\n' and then trimming each line also removes the '\r' of
                    // Windows line endings, so the prefix test sees clean text.
                    foreach (string line in output.Split('\n'))
                    {
                        string trimmedLine = line.Trim();
                        // Other packages in the outdated list are skipped. The '|' included in the
                        // prefix keeps a package id that merely starts with the same text from
                        // matching.
                        if (trimmedLine.StartsWith("SEPAL-Laps|"))
                        {
                            string[] parts = trimmedLine.Split('|');
                            // A matching line with fewer than four fields is skipped, and the scan
                            // goes on to the next line.
                            if (parts.Length >= 4)
                            {
                                string currentVersion = parts[1];
                                string newVersion = parts[2];
                                return (CompareVersions(currentVersion, newVersion), currentVersion, newVersion);
                            }
                        }
                    }
                }

                // Reached when the output is blank or no line qualifies; empty strings fill both
                // version slots.
                return (false, string.Empty, string.Empty);
            }
        }

        /// <summary>
        /// True only when the new version is strictly greater, compared component by component by
        /// System.Version rather than as text. "1.10.0" is newer than "1.9.3" although it sorts
        /// lower as a string. "1.5.0" counts as newer than "1.5", because a missing build number
        /// compares below 0.
        /// </summary>
        private bool CompareVersions(string currentVersion, string newVersion)
        {
            Version.TryParse(currentVersion, out Version current);
            Version.TryParse(newVersion, out Version latest);
            return latest > current;
        }

        /// <summary>
        /// Hands the upgrade to an elevated PowerShell script, then asks this application to shut
        /// down. The script pauses three seconds and runs "choco upgrade" for the package with -y,
        /// so Chocolatey asks no confirmation. It then starts the executable again from the path
        /// this assembly was loaded from.
        /// </summary>
        private bool PerformUpgrade(string currentVersion, string newVersion)
        {
            // Location is the full path of this assembly's file. It goes into the script so the
            // upgraded program restarts from the same place.
            string exePath = System.Reflection.Assembly.GetExecutingAssembly().Location;

            // The path sits inside a PowerShell single-quoted string, where the only character
            // that needs escaping is the quote itself, written twice. Example:
            // C:\Apps\it's\app.exe becomes 'C:\Apps\it''s\app.exe'. The French Write-Host lines
            // are what the user sees in the console window.
            string script = "\r\nWrite-Host 'Lancement de la mise à jour dans 3 secondes...' -ForegroundColor Cyan\r\nStart-Sleep -Seconds 3\r\n\r\n"
                + "Write-Host 'Démarrage de la mise à jour...' -ForegroundColor Yellow\r\nchoco upgrade SEPAL-Laps -y --source=https://packages.example/v3/index.json\r\n\r\n"
                + "Write-Host 'Mise à jour terminée. Lancement de Laps...' -ForegroundColor Green\r\nStart-Process -FilePath '" + exePath.Replace("'", "''") + "'\r\n";

            // -EncodedCommand expects the script as Base64 of its UTF-16LE bytes, which is what
            // Encoding.Unicode produces. Encoding spares the multi-line script and the path from
            // any command-line quoting.
            string encodedScript = Convert.ToBase64String(System.Text.Encoding.Unicode.GetBytes(script));

            // UseShellExecute true with the "runas" verb starts PowerShell through the shell with
            // elevation, so Windows shows its elevation prompt. Output cannot be redirected in
            // this mode, and none is requested.
            ProcessStartInfo startInfo = new ProcessStartInfo
            {
                FileName = "powershell.exe",
                Arguments = "-NoProfile -ExecutionPolicy Bypass -EncodedCommand " + encodedScript,
                UseShellExecute = true,
                Verb = "runas"
            };

            // Start returns as soon as PowerShell is launched. Disposing the Process at the end of
            // the using block releases only this handle and does not stop the script.
            using (Process process = new Process { StartInfo = startInfo })
            {
                process.Start();
                // Shutdown is requested while the script is still in its three-second pause,
                // before the upgrade begins.
                Application.Current.Shutdown();
            }

            return true;
        }

        /// <summary>
        /// Attached in the constructor. It sees only exceptions thrown on the UI dispatcher thread.
        /// Each one is sent to Sentry, and Handled is set so WPF does not end the application; the
        /// user gets no message, and the interrupted action simply stops.
        /// </summary>
        private void App_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            SentrySdk.CaptureException(e.Exception);
            e.Handled = true;
        }

        /// <summary>
        /// The parameterless form forwards "Rise" as the name later stored in AppName.
        /// </summary>
        public App() : this("Rise")
        {
        }

        /// <summary>
        /// Sets up everything that can be prepared before the application runs, in an order the
        /// later steps rely on. The exception hook and Sentry come first, arguments are parsed
        /// before InitializeComponent, and the services get their callbacks before the view
        /// registrations that go through DispatcherService. The login prefill waits until every
        /// registration is done. The scanner steps are waited on synchronously, so if one throws,
        /// Wait rethrows it out of the constructor wrapped in an AggregateException.
        /// </summary>
        public App(string appName) : base()
        {
            this.DispatcherUnhandledException += App_DispatcherUnhandledException;

            // Debug makes the Sentry SDK print its own diagnostic messages. A TracesSampleRate of
            // 1.0 keeps every performance transaction instead of a sampled fraction.
            SentrySdk.Init(o =>
            {
                o.Dsn = "https://YOUR_SENTRY_PUBLIC_KEY@sentry.example/4";
                o.Debug = true;
                o.TracesSampleRate = 1.0;
            });

            // Tags set on the scope are attached to every event captured afterwards. The same
            // hostname and OS tags are set again when ActionToConfigureSentryUser runs.
            SentrySdk.ConfigureScope(scope =>
            {
                scope.SetTag("hostname", Environment.MachineName);
                scope.SetTag("os", System.Runtime.InteropServices.RuntimeInformation.OSDescription);
            });

            // GetCommandLineArgs includes the executable path as its first element. Every test
            // below uses Contains rather than StartsWith, so an option is found anywhere inside an
            // argument, and when an option appears twice, First takes the earliest.
            var args = Environment.GetCommandLineArgs();
            // Cleared once read, so the processes this one starts do not inherit the password.
            var passwordFromParent = Environment.GetEnvironmentVariable(PasswordVariable);
            Environment.SetEnvironmentVariable(PasswordVariable, null);
            IsAnotherInstance = args.Any(x => x.Contains("-u=")) && (args.Any(x => x.Contains("-p=")) || passwordFromParent != null);

            // The username is parsed whether or not a password is given, but it reaches the login
            // form only through IsAnotherInstance.
            if (args.Any(x => x.Contains("-u=")))
            {
                var usernameArg = args.First(x => x.Contains("-u="));
                try
                {
                    // Split('=')[1] keeps the text between the first and second '='. For example,
                    // "-u=abc" gives "abc", "-u=a=b" gives "a", and "-u=" gives an empty string.
                    login = usernameArg.Split('=')[1];
                }
                catch (Exception e)
                {
                   
                }
            }

            if (args.Any(x => x.Contains("-p=")))
            {
                var passwordArg = args.First(x => x.Contains("-p="));
                try
                {
                    // Parsed the same way as the username, so the text after a second '=' is not
                    // kept.
                    pwd = passwordArg.Split('=')[1];
                }
                catch (Exception e)
                {
                   
                }
            }
            else if (passwordFromParent != null)
            {
                // The password from the parent process is used only when no "-p=" argument exists;
                // a command-line password takes precedence.
                pwd = passwordFromParent;
            }

            // Address and port are parsed regardless of the other options and stay empty strings
            // when absent. They are used only in the IsAnotherInstance block further down.
            if (args.Any(x => x.Contains("-adresse=")))
            {
                var adressArg = args.First(x => x.Contains("-adresse="));
                try
                {
                    adresse = adressArg.Split('=')[1];
                }
                catch (Exception e)
                {
                   
                }
            }

            if (args.Any(x => x.Contains("-port=")))
            {
                var portArg = args.First(x => x.Contains("-port="));
                try
                {
                    // The port is kept as text and given to ApiRest.ChangePort as it is, without
                    // parsing.
                    port = portArg.Split('=')[1];
                }
                catch (Exception e)
                {
                   
                }
            }

            // InitializeComponent loads the App.xaml resources. It runs after argument parsing and
            // before anything below that creates views or windows.
            InitializeComponent();

            // Whenever ReactiveUI's suspension host needs a new application state, it receives the
            // ShellViewModel singleton. SetupDefaultSuspendResume then wires the host's default
            // save and restore behaviour.
            RxApp.SuspensionHost.CreateNewAppState = () => GetShellViewModel();

            RxApp.SuspensionHost.SetupDefaultSuspendResume();
            
            // Splat's platform bitmap loader is registered for image loading. InitializeReactiveUI
            // then adds ReactiveUI's default services to the same locator, ahead of this class's
            // own view registrations.
            Splat.ServiceLocationDrawingInitialization.RegisterPlatformBitmapLoader(Splat.Locator.CurrentMutable);

            
            Splat.Locator.CurrentMutable.InitializeReactiveUI();

            // ShellViewModel decides when to call this action, and the closure reads ConnectedUser
            // at that moment, not now. When no user is connected, the ?. operators leave the
            // Sentry user's Id and Username null. The host and OS tags are refreshed along with
            // the user.
            ShellViewModel.Current.ActionToConfigureSentryUser = () =>
            {
                SentrySdk.ConfigureScope(scope =>
                {
                    SentryUser sentryUser = new SentryUser();

                    sentryUser.IpAddress = "192.168.1.1";
                    sentryUser.Id = ShellViewModel.Current.ConnectedUser?.Identifiant.ToString();
                    sentryUser.Username = ShellViewModel.Current.ConnectedUser?.Login;
                    sentryUser.Email = "support@mail.example";

                    scope.User = sentryUser;

                    scope.SetTag("OSUsername", Environment.UserName);
                    scope.SetTag("hostname", Environment.MachineName);
                    scope.SetTag("os", System.Runtime.InteropServices.RuntimeInformation.OSDescription);
                });
            };

            // Each service receives delegates to private methods of this class and calls them
            // later from view model code. They are filled in before the scanner hooks and the
            // window registrations. AssociateViewsAndViewModels further down calls
            // DispatcherService.Current.RunOnUI, so DispatcherService must be set first.
            SelvoFen.App.Services.DispatcherService.Current.Initialize(InvokeAction, InvokeActionAsync, InvokeTaskAsync, BeginInvokeAction);
            SelvoFen.App.Services.ShowSuccessService.Current.Initialize(ShowSuccessAction);
            // The eight delegates are positional. When adding one, match the Initialize parameter
            // order exactly.
            SelvoFen.App.Services.MessageBoxService.Current.Initialize(ShowMessageBoxAndWaitReponse, ShowMessageBoxAndWaitReponseNotTopMostAsync, ShowMessageBoxAndWaitForEntry_Text, ShowMessageBoxInformation, ShowMessageBoxAndWaitForEntry_Date, ShowMessageBoxAndWaitForEntry_Double, ShowMessageBoxAndWaitForEntry_Int, ShowMessageBoxWithChoices);
            SelvoFen.App.Services.SoundService.Current.Initialize(PlaySound);
            SelvoFen.App.Services.WindowNavigationService.Current.Initialize(OpenWindowNavigationShowDialog, OpenWindowNavigationShow);
            SelvoFen.App.Services.ReportingService.Current.Initialize(ShowReportAsync);
            SelvoFen.App.Services.CreditSafeReportService.Current.Initialize(ShowCreditSafeReportAsync);


            // Barcode data from the serial-port scanner here and from the socket scanner below
            // both go to ByPassScanService.ScanAsync. Each handler is an async lambda on an event,
            // and any exception from ScanAsync is caught and dropped inside the lambda, so it
            // never escapes the event.
            SelvoFen.App.Rise.Mvvm.Helpers.ComScan.DataSent += async data =>
            {
                try
                {
                    await ByPassScanService.Current.ScanAsync(data);
                }
                catch (Exception)
                {
                }
            };
            // The serial-port source reports only a device name. It sets the shell's scanner name
            // and leaves the battery level alone.
            SelvoFen.App.Rise.Mvvm.Helpers.ComScan.DeviceArrived += name =>
            {
                SelvoFen.App.Rise.Mvvm.ViewModels.ShellViewModel.Current.DouchetteConnectee = name;
            };

            // Each async initialization runs on the thread pool and is waited on synchronously.
            // Calling Wait directly on the UI thread could deadlock if a continuation tried to
            // resume on the UI context; Task.Run starts the work with no such context.
            Task.Run(async () =>
            {
                await SelvoFen.App.Rise.Mvvm.Helpers.ComScan.Initialize();
            }).Wait();

            Task.Run(async () =>
            {
                // CreateInstance completes before any handler is attached to SocketScan's events,
                // and Start comes only after all four handlers are in place. No event raised once
                // scanning begins can therefore miss its handler.
                await SocketScan.CreateInstance();
            }).Wait();

            // Arrival carries both the name and the battery level, so the two shell properties are
            // updated together.
            SocketScan.DeviceArrived += (name, batteryLevel) =>
            {
                SelvoFen.App.Rise.Mvvm.ViewModels.ShellViewModel.Current.DouchetteConnectee = name;
                SelvoFen.App.Rise.Mvvm.ViewModels.ShellViewModel.Current.DouchetteConnecteeBatteryLevel = batteryLevel;
            };
            // On removal the shell shows no scanner: an empty name and a battery level of 0.
            SocketScan.DeviceRemoved += () =>
            {
                SelvoFen.App.Rise.Mvvm.ViewModels.ShellViewModel.Current.DouchetteConnectee = string.Empty;
                SelvoFen.App.Rise.Mvvm.ViewModels.ShellViewModel.Current.DouchetteConnecteeBatteryLevel = 0;
            };

            // Battery reports arrive separately from arrivals and change only the level.
            SocketScan.BatteryChanged += (batteryLevel) =>
            {
                SelvoFen.App.Rise.Mvvm.ViewModels.ShellViewModel.Current.DouchetteConnecteeBatteryLevel = batteryLevel;
            };

            // Socket scanner data follows the same route as serial scanner data, with the same
            // catch inside the handler.
            SocketScan.DataSent += async data =>
            {
                try
                {
                    await ByPassScanService.Current.ScanAsync(data);
                }
                catch (Exception)
                {
                }
            };


            // Waited like the initializations, so the constructor goes on only once scanning has
            // started.
            Task.Run(async () =>
            {
                await SocketScan.Start();
            }).Wait();


            // Only an instance started with both credentials switches servers, and
            // keepStartEnvironment is true when an address was given. Example: "-u=abc -p=x
            // -adresse=srv" passes "srv" and an empty port, and sets keepStartEnvironment to true.
            // With "-adresse=srv" alone, nothing in this block runs.
            if(IsAnotherInstance)
            {
                ApiRest.ChangeAdress(adresse);
                ApiRest.ChangePort(port);
                ShellViewModel.Current.keepStartEnvironment = adresse != String.Empty;
            }

            #region // Redéfinition des différentes fenêtres d'import, de suppression ou de modification apparaissant uniquement dans les versions desktop

            // Each key below is bound to a function that takes the caller's argument o and returns
            // an object. Dispatcher.Invoke runs it on the UI thread and blocks the calling thread
            // until it returns; when already on the UI thread, it runs inline. ShowDialog makes
            // the window modal, so the returned DataContext is read after the user closes it, and
            // callers treat it as the dialog's result.
            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Import_Commande_Fournisseur, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    // o is passed to the window constructor unchanged; each window decides what
                    // type it accepts.
                    Import_Commande_FournisseurWindow win = new Import_Commande_FournisseurWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });

            

            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Import_Contrat_Achat, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    Import_Contrat_AchatWindow win = new Import_Contrat_AchatWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });

            // The sample-order key gets its own window class, separate from the plain supplier
            // order import above.
            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Import_Achat_Echantillon, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    Import_Commande_Fournisseur_EchantillonWindow win = new Import_Commande_Fournisseur_EchantillonWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });

            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Import_Facture_Achat, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    Import_Facture_FournisseurWindow win = new Import_Facture_FournisseurWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });

            // The transport variant of the supplier invoice import uses its own window, and o goes
            // to it unchanged.
            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Import_Facture_Achat_Transport, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    Import_Facture_Fournisseur_TransportWindow win = new Import_Facture_Fournisseur_TransportWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });

            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Import_Client, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    Import_ClientWindow win = new Import_ClientWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });

            // The export window has three constructors, and the one used depends on o's runtime
            // type, tested in order: CrudPageViewModel, RadGridView, then RadVirtualGrid. Any
            // other o, null included, creates no window. The ?. operators then skip ShowDialog,
            // and the function returns null without showing anything.
            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Export_Data_In_Excel_Sheet, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    ExportWindow win = null;
                    if (o is CrudPageViewModel crude)
                        win = new ExportWindow(crude);
                    else if (o is RadGridView grid)
                        win = new ExportWindow(grid);
                    else if (o is RadVirtualGrid virtualGrid)
                        win = new ExportWindow(virtualGrid);

                    win?.ShowDialog();
                    return win?.DataContext;
                });
            });

            // The statistics viewer opens modelessly with Show, so Invoke returns as soon as the
            // window appears. The function always answers true, and o is not used.
            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Afficher_StatViewer, o =>
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    var win = new StatsViewerWindow();
                    win.Show();
                });

                return true;
            });

            // Key and window names differ here: the sales contract key opens
            // GenererContrat_RHDWindow, and the RDV key below opens Preparation_RDVWindow. Trace
            // callers by key, not by window name.
            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Import_Contrat_Vente, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    GenererContrat_RHDWindow win = new GenererContrat_RHDWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });

            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Import_RDV_Commercial, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    Preparation_RDVWindow win = new Preparation_RDVWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });


            // The carrier tariff key opens Send_MAJ_FTWindow, again under a different name than
            // the key.
            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Import_Mouvement_Fournitures_Tarif_Transporteurs, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    Send_MAJ_FTWindow win = new Send_MAJ_FTWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });

            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Import_ValidationPreparation, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    ValidationPreparationWindow win = new ValidationPreparationWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });

            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Import_Impression_Etiquettes, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    ImpressionEtiquettesWindow win = new ImpressionEtiquettesWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });

            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Import_Commande_Client, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    Import_Commande_ClientWindow win = new Import_Commande_ClientWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });
            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Import_Commande_Client_Gratuite, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    Import_Commande_Client_GratuiteWindow win = new Import_Commande_Client_GratuiteWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });

            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Import_Commande_Client_EDI, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    Import_Commande_Client_EDIWindow win = new Import_Commande_Client_EDIWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });

            // The production validation window follows the same modal pattern, and its DataContext
            // after closing is the answer.
            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.ValiderEnProd, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    ValiderEnProdWindow win = new ValiderEnProdWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });

            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Selection_Reception_Commande_Fournisseur, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    Selection_Reception_Commande_FournisseurWindow win = new Selection_Reception_Commande_FournisseurWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });

            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Selection_Deblocage, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    Selection_DeblocageWindow win = new Selection_DeblocageWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });
            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Selection_Reception_Avoir_Client, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    Selection_Reception_Avoir_ClientWindow win = new Selection_Reception_Avoir_ClientWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });
            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Selection_Mouvement_Palette, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    Selection_Mouvement_PaletteWindow win = new Selection_Mouvement_PaletteWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });
            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Selection_Inventaire, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    Selection_InventaireWindow win = new Selection_InventaireWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });
            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Selection_Emplacement_Libre, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    // This window takes a Tuple<bool, bool>. The as cast turns an o of any other
                    // type, or null, into a null argument instead of throwing.
                    Selection_Emplacement_LibreWindow win = new Selection_Emplacement_LibreWindow(o as Tuple<bool, bool>);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });
            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Afficher_StockFromArticlesADateInformations, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    StockFromArticlesADateInformationsWindow win = new StockFromArticlesADateInformationsWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });

            // Each dashboard detail key opens its own ShowDetailIndicateur window. The two
            // En_Euros keys open the Entrepot and EntrepotPicking variants.
            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Afficher_Detail_TDBADV, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    ShowDetailIndicateurADVWindow win = new ShowDetailIndicateurADVWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });

            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Afficher_Detail_TDBTransport, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    ShowDetailIndicateurTransportWindow win = new ShowDetailIndicateurTransportWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });

            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Afficher_Detail_TDBFournisseur, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    ShowDetailIndicateurFournisseurWindow win = new ShowDetailIndicateurFournisseurWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });

            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Afficher_Detail_TDB_En_Euros, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    ShowDetailIndicateurEntrepotWindow win = new ShowDetailIndicateurEntrepotWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });

            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Afficher_Detail_TDB_En_Euros_Preparation, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    ShowDetailIndicateurEntrepotPickingWindow win = new ShowDetailIndicateurEntrepotPickingWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });

            // The two preparation selection keys open separate windows, one for customer orders
            // and one for pallets.
            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Selection_Preparation_Commande_Client, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    Selection_Preparation_Commande_ClientWindow win = new Selection_Preparation_Commande_ClientWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });
            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Selection_Preparation_Palette, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    Selection_Preparation_PaletteWindow win = new Selection_Preparation_PaletteWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });



            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Import_Mails, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    Import_MailsWindow win = new Import_MailsWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });
            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Import_Facture_Client, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    Import_Facture_ClientWindow win = new Import_Facture_ClientWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });
            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Import_Avoir_Client, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    Import_Avoir_ClientWindow win = new Import_Avoir_ClientWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });
            // The characteristic imports build their windows without o, so whatever the caller
            // passes is ignored. The result is still the DataContext read after the dialog closes.
            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Import_Caracteristiques, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    Import_CaracteristiqueWindow win = new Import_CaracteristiqueWindow();
                    win.ShowDialog();
                    return win.DataContext;
                });
            });


            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Import_Caracteristiques_PhysicoChimiques, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    Import_CaracteristiquePCWindow win = new Import_CaracteristiquePCWindow();
                    win.ShowDialog();
                    return win.DataContext;
                });
            });
            // This key shows a WinForms OpenFileDialog limited to one existing file instead of a
            // WPF window. An empty FileName after the dialog means nothing was chosen, and the
            // function returns null. On success the tuple holds the path and the stream from
            // OpenFile, which the caller then owns and must dispose.
            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Lightbox_Display, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();

                    openFileDialog.CheckFileExists = true;
                    openFileDialog.Multiselect = false;
                    openFileDialog.ShowDialog();

                    if (openFileDialog.FileName != String.Empty)
                    {
                        try
                        {
                            // OpenFile opens the chosen file read-only. An IOException, such as a
                            // sharing violation, shows an error flyout asking the user to close
                            // the file and then falls through to return null.
                            return new Tuple<string, System.IO.Stream>(openFileDialog.FileName, openFileDialog.OpenFile());
                        }
                        catch (System.IO.IOException ex)
                        {
                            FlyoutService.Current.ShowFlyout(Translation.GetTranslation(ResourceKeys.Erreur), "Ajout impossible du fichier " + openFileDialog.FileName + "veuillez le fermer.");
                        }
                        catch (Exception ex)
                        {
                            // Any other exception leaves the function and reaches the caller
                            // through Dispatcher.Invoke.
                            throw ex;
                        }
                    }
                    return null;
                });
            });

            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Import_Avoir_Fournisseur, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    Import_Avoir_FournisseurWindow win = new Import_Avoir_FournisseurWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });
            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Import_Avoir_Fournisseur_Transport, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    Import_Avoir_Fournisseur_TransportWindow win = new Import_Avoir_Fournisseur_TransportWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });
            // The follow-up and notification readers take o unchanged, and their DataContext is
            // returned after they close.
            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Afficher_Suivis, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    SuiviReaderWindow win = new SuiviReaderWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });
            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Afficher_Notifications, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    NotificationReaderWindow win = new NotificationReaderWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });
            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Import_CPV, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    Import_CPVWindow win = new Import_CPVWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });
            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Import_Adresse, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    Import_AdresseWindow win = new Import_AdresseWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });
            // The choice windows for tariff details, contract details, contracts, contacts and
            // companies each receive o and return their DataContext, which carries the selection.
            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Choix_Details_Tarif, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    Choix_Details_TarifWindow win = new Choix_Details_TarifWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });
            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Choix_Details_Contrat_Vente, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    Choix_Details_Contrat_VenteWindow win = new Choix_Details_Contrat_VenteWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });
            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Choix_Contrats_Vente, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    Choix_Contrats_VenteWindow win = new Choix_Contrats_VenteWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });
            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Choix_Contacts, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    Choix_ContactsWindow win = new Choix_ContactsWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });
            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Choix_Entreprise, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    Choix_EntrepriseWindow win = new Choix_EntrepriseWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });
            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Manage_Client, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    ManageClientWindow win = new ManageClientWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });
            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Manage_Detail_Contrat_Vente, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    ManageDetail_Contrat_VenteWindow win = new ManageDetail_Contrat_VenteWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });

            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Relance_facture, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    RelanceFactureWindow win = new RelanceFactureWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });

            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Import_Palette, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    Import_PaletteWindow win = new Import_PaletteWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });

            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Import_Email_Client, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    Import_Email_ClientWindow win = new Import_Email_ClientWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });
            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Print_Etiquettes_Adresse_Depot, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    Print_Etiquettes_Adresse_DepotWindow win = new Print_Etiquettes_Adresse_DepotWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });

            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Import_Avoir, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    Import_AvoirWindow win = new Import_AvoirWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });

            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Import_Facture, o =>
            {
                return Application.Current.Dispatcher.Invoke(() =>
                {
                    Import_FactureWindow win = new Import_FactureWindow(o);
                    win.ShowDialog();
                    return win.DataContext;
                });
            });

            #endregion


            // View registration runs after the service setup above, because each registration goes
            // through DispatcherService.Current.RunOnUI.
            AssociateViewsAndViewModels(Locator.CurrentMutable);

            // AppName is a get-only auto-property, so this constructor is the only place that can
            // set it. Code reading it during the registrations above would see null.
            AppName = appName;

            // The login form is prefilled only for a second instance. Either value can still be
            // empty, for example when "-u=" had nothing after the '='.
            if (IsAnotherInstance)
            {
                ShellViewModel.Current.LoginViewModel.Username = login;
                ShellViewModel.Current.LoginViewModel.Password = pwd;
            }

            // Class handlers apply to every DataGrid and RadGridView in the application, including
            // ones created later, and run before instance handlers of the same event. The
            // behaviour itself lives in EventHelper.
            System.Windows.EventManager.RegisterClassHandler(typeof(System.Windows.Controls.DataGrid), UIElement.PreviewMouseLeftButtonDownEvent, new RoutedEventHandler(EventHelper.DataGridPreviewMouseLeftButtonDownEvent));
            System.Windows.EventManager.RegisterClassHandler(typeof(RadGridView), UIElement.PreviewMouseLeftButtonDownEvent, new RoutedEventHandler(EventHelper.RadGridViewPreviewMouseLeftButtonDownEvent));
        }
    

        
        /// <summary>
        /// Defaults for the parsed command-line values. Field initializers run before any
        /// constructor body, even though these are declared after the constructor, so the values
        /// assigned during parsing are not overwritten.
        /// </summary>
        private string login = String.Empty;
        private string pwd = String.Empty;
        private string adresse = String.Empty;
        private string port = String.Empty;
        

        /// <summary>
        /// First navigation delegate: opens a modal WindowNavigation for the view model and returns
        /// once it closes. The shell's current page view model is passed as the second argument,
        /// and a null view model is ignored. The window is created on the calling thread, without
        /// going through the dispatcher.
        /// </summary>
        private void OpenWindowNavigationShowDialog(IRoutableViewModel viewmodel)
        {

            if (viewmodel != null)
            {
                WindowNavigation win = new WindowNavigation(viewmodel, SelvoFen.App.Rise.Mvvm.ViewModels.ShellViewModel.Current.CurrentPageViewModel);

                win.ShowDialog();
            }
        }

        /// <summary>
        /// Modeless counterpart: Show returns at once, and the window stays open after the call.
        /// </summary>
        private void OpenWindowNavigationShow(IRoutableViewModel viewmodel)
        {
            if (viewmodel != null)
            {
                WindowNavigation win = new WindowNavigation(viewmodel, SelvoFen.App.Rise.Mvvm.ViewModels.ShellViewModel.Current.CurrentPageViewModel);

                win.Show();
            }
        }

        /// <summary>
        /// Picks an embedded sound resource for the SoundType and plays it; a value with no case
        /// leaves sound null, and nothing plays. No await occurs, so the returned task is already
        /// complete when the method returns.
        /// </summary>
        async Task PlaySound(SoundType obj)
        {
            System.IO.UnmanagedMemoryStream sound = null;
            switch (obj)
            {
                case SoundType.ERROR:
                    sound = SelvoFen.App.Rise.Win.Properties.Resources.error;
                    break;
                case SoundType.INTERROGATION:
                    sound = SelvoFen.App.Rise.Win.Properties.Resources.question;
                    break;
                case SoundType.MESSAGERECEPTIONOK:
                    sound = SelvoFen.App.Rise.Win.Properties.Resources.recepok;
                    break;
                case SoundType.MESSAGERECEPTIONTERMINEE:
                    sound = SelvoFen.App.Rise.Win.Properties.Resources.recepterminee;
                    break;
                case SoundType.MESSAGESCANINTERDIT:
                    sound = SelvoFen.App.Rise.Win.Properties.Resources.scancomplet;
                    break;
                case SoundType.MESSAGESCANCOMPLET:
                    sound = SelvoFen.App.Rise.Win.Properties.Resources.fantome;
                    break;
            }
            // Playback errors, for instance a stream that is not a valid wave file, are caught
            // here, so a sound never interrupts the caller.
            if (sound != null)
            {
                try
                {
                    using (var soundPlayer = new SoundPlayer(sound))
                    {
                        // LoadAsync starts loading the stream. Play then plays it, loading first
                        // if needed, and returns while the sound is still playing.
                        soundPlayer.LoadAsync();
                        soundPlayer.Play();
                    }
                }
                catch (Exception e)
                {

                }
            }
        }

        /// <summary>
        /// Shows a SuccessWindow modelessly on the calling thread, without the dispatcher, and
        /// returns at once.
        /// </summary>
        private void ShowSuccessAction(string obj)
        {
            SuccessWindow win = new SuccessWindow(obj);
            win.Show();
        }

        /// <summary>
        /// Informational box: Invoke with ShowDialog blocks the caller, from any thread, until the
        /// user closes it. Unlike the yes/no form, the third constructor argument is false and no
        /// result is read.
        /// </summary>
        private void ShowMessageBoxInformation(string content, bool enterValidate = true)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                AskingWindow win = new AskingWindow(content, true, false, AskingWindowType.None, enterValidate);
                win.ShowDialog();
            });
        }

        /// <summary>
        /// Non-modal yes/no question. InvokeAsync with an async lambda yields an operation whose
        /// result is itself a task, hence the double await. The first await ends once the lambda
        /// has reached its first await and returned its task; the second waits for the bool. The
        /// window is shown with Show, and each Task.Delay yields the dispatcher, so the UI keeps
        /// running while the question is open.
        /// </summary>
        private async Task<bool> ShowMessageBoxAndWaitReponseNotTopMostAsync(string content, bool enterValidate = true)
        {
            return await await Application.Current.Dispatcher.InvokeAsync(async () =>
            {
                AskingWindow win = new AskingWindow(content, false, true, AskingWindowType.None, enterValidate);
                win.Show();
                // The do-while checks HasBeenClosed only after each 500 ms delay. The answer is
                // returned no sooner than half a second after showing, and up to half a second
                // after the window closes.
                do
                {
                    await Task.Delay(500);
                }
                while (!win.HasBeenClosed);
                return win.Result;
            });
        }

        /// <summary>
        /// Modal yes/no question: Invoke returns win.Result once the dialog closes, so the caller
        /// blocks until the user answers. Called from the UI thread, it runs inline and blocks in
        /// ShowDialog's nested message loop.
        /// </summary>
        private bool ShowMessageBoxAndWaitReponse(string content, bool enterValidate = true)
        {
            return Application.Current.Dispatcher.Invoke(() =>
             {
                 AskingWindow win = new AskingWindow(content, true, true, AskingWindowType.None, enterValidate);
                 win.ShowDialog();
                 return win.Result;
             });
        }

        /// <summary>
        /// Text entry: the Result flag is paired with ContentTextBox. The text is returned whatever
        /// the user chose, so callers check Item1 before using Item2.
        /// </summary>
        private Tuple<bool, string> ShowMessageBoxAndWaitForEntry_Text(string content, bool enterValidate = true)
        {
            return Application.Current.Dispatcher.Invoke(() =>
            {
                AskingWindow win = new AskingWindow(content, true, true, AskingWindowType.Text, enterValidate);
                win.ShowDialog();
                return new Tuple<bool, string>(win.Result, win.ContentTextBox);
            });
        }

        /// <summary>
        /// Date entry: Item2 is whatever ContentDate holds when the dialog closes, as a nullable
        /// DateTime, next to the Result flag.
        /// </summary>
        private Tuple<bool, DateTime?> ShowMessageBoxAndWaitForEntry_Date(string content, bool enterValidate = true)
        {
            return Application.Current.Dispatcher.Invoke(() =>
            {
                AskingWindow win = new AskingWindow(content, true, true, AskingWindowType.Date, enterValidate);
                win.ShowDialog();
                return new Tuple<bool, DateTime?>(win.Result, win.ContentDate);
            });
        }

        /// <summary>
        /// Decimal entry: the same pattern with AskingWindowType.Double, reading ContentDoubleBox.
        /// </summary>
        private Tuple<bool, double?> ShowMessageBoxAndWaitForEntry_Double(string content, bool enterValidate = true)
        {
            return Application.Current.Dispatcher.Invoke(() =>
            {
                AskingWindow win = new AskingWindow(content, true, true, AskingWindowType.Double, enterValidate);
                win.ShowDialog();
                return new Tuple<bool, double?>(win.Result, win.ContentDoubleBox);
            });
        }

        /// <summary>
        /// Whole-number entry: the same pattern with AskingWindowType.Int, reading ContentIntBox.
        /// </summary>
        private Tuple<bool, int?> ShowMessageBoxAndWaitForEntry_Int(string content, bool enterValidate = true)
        {
            return Application.Current.Dispatcher.Invoke(() =>
            {
                AskingWindow win = new AskingWindow(content, true, true, AskingWindowType.Int, enterValidate);
                win.ShowDialog();
                return new Tuple<bool, int?>(win.Result, win.ContentIntBox);
            });
        }

        /// <summary>
        /// Choice dialog: Item2 is the long key of the selected Tuple&lt;long, string&gt;. Example:
        /// choices (5, "A") and (8, "B") with B picked give (Result, 8). With no selection Item2
        /// falls back to 0, so a key of 0 in the list reads the same as no selection.
        /// </summary>
        private Tuple<bool, long> ShowMessageBoxWithChoices(string content, List<Tuple<long, string>> listChoices)
        {
            return Application.Current.Dispatcher.Invoke(() =>
            {
                AskingWindowWithChoices win = new AskingWindowWithChoices(content, listChoices, true);
                win.ShowDialog();
                return new Tuple<bool, long>(win.Result, win.SelectedChoice?.Item1 ?? 0);
            });
        }

        /// <summary>
        /// await Task.Delay(0) completes at once, so the whole method runs synchronously on the
        /// caller's thread. ReportViewerWindow.Initialize builds the window on the UI thread. With
        /// blockThread true, the caller stays blocked in Invoke until the report window closes;
        /// otherwise it returns as soon as the window is shown.
        /// </summary>
        private async Task ShowReportAsync(SelvoFen.App.Enums.Rapport rapport, bool blockThread, long? identifiant, Dictionary<string, object> moreParameters)
        {
            await Task.Delay(0);
            Application.Current.Dispatcher.Invoke(() =>
            {
                ReportViewerWindow win = ReportViewerWindow.Initialize(rapport, identifiant, moreParameters);

                if (blockThread)
                    win.ShowDialog();
                else
                    win.Show();
            });
        }

        /// <summary>
        /// Same shape as ShowReportAsync, but the viewer built from jsonData is always modeless, so
        /// the call returns once it is shown.
        /// </summary>
        private async Task ShowCreditSafeReportAsync(string jsonData)
        {
            await Task.Delay(0);
            Application.Current.Dispatcher.Invoke(() =>
            {
                CreditSafeViewerWindow win = CreditSafeViewerWindow.Initialize(jsonData);

                win.Show();
            });
        }


        /// <summary>
        /// Set once in the constructor; the parameterless constructor makes it "Rise".
        /// </summary>
        public string AppName { get; }

        /// <summary>
        /// Returns the ShellViewModel singleton, typed as its base class. Because the suspension
        /// host uses it as the new application state, every new state is this same object.
        /// </summary>
        public SelvoFen.App.Rise.Mvvm.ViewModels.ShellViewModelBase GetShellViewModel()
        {
            return SelvoFen.App.Rise.Mvvm.ViewModels.ShellViewModel.Current;
        }

        #region Initialisation des ViewModels & View pour desktop


        /// <summary>
        /// Registers typeOfControl for serviceType, built with Activator.CreateInstance, which
        /// needs a public parameterless constructor. Only when typeOfControl is exactly
        /// CrudPageViewModel is the registration a lazy singleton, built on the first request and
        /// then shared. Every other type gets a new instance per request. The registration itself
        /// is handed to DispatcherService.Current.RunOnUI.
        /// </summary>
        protected void AssociateViewAndViewModel(IMutableDependencyResolver dependencyResolver, Type typeOfControl, Type serviceType)
        {
            if (typeOfControl == typeof(CrudPageViewModel))
            {
                DispatcherService.Current.RunOnUI(() =>
                {
                     // The factory is captured, not run. A type that cannot be constructed fails
                     // when it is first resolved, not at registration.
                     dependencyResolver.RegisterLazySingleton(() => Activator.CreateInstance(typeOfControl), serviceType);
                });
            }
            else
            {
                DispatcherService.Current.RunOnUI(() =>
                {
                    dependencyResolver.Register(() => Activator.CreateInstance(typeOfControl), serviceType);
                });
            }

        }

        /// <summary>
        /// Maps IViewFor&lt;TViewModel&gt; to a new TControl on each resolve through Splat; this is
        /// where ReactiveUI looks up the WPF view for a view model. The factory runs at resolve
        /// time, so no control is created during registration.
        /// </summary>
        protected void AssociateViewAndViewModel<TControl, TViewModel>(IMutableDependencyResolver dependencyResolver)
            where TViewModel : class
        {
            DispatcherService.Current.RunOnUI(() =>
            {
                dependencyResolver.Register(() => Activator.CreateInstance(typeof(TControl)), typeof(IViewFor<TViewModel>));
            });
        }

        /// <summary>
        /// For CRUD pages without a dedicated view, limited by the constraint to CrudPageViewModel
        /// subclasses. IViewFor&lt;T&gt; resolves through WeakBufferMemory.Current.GetOrCreate,
        /// whose lambda builds a GenericModulePage&lt;T&gt; when one is asked for.
        /// </summary>
        protected void AssociateViewAndViewModelWithGenericControl<T>(IMutableDependencyResolver dependencyResolver)
            where T : CrudPageViewModel
        {
            DispatcherService.Current.RunOnUI(() =>
            {
                dependencyResolver.Register(() => WeakBufferMemory.Current.GetOrCreate<GenericModulePage<T>>(() => new GenericModulePage<T>()), typeof(IViewFor<T>));
            });
        }


        /// <summary>
        /// Registration table for the desktop views, using three forms. Dialog controls are paired
        /// with their window view models; CRUD list pages get the generic page; dedicated pages and
        /// one edit page per item view model get explicit view types. A new page or dialog is
        /// normally added here.
        /// </summary>
        protected void AssociateViewsAndViewModels(IMutableDependencyResolver dependencyResolver)
        {
            
            // Dialog contents hosted by the ask and operation windows; each resolve creates a
            // fresh control.
            AssociateViewAndViewModel<AskDatesWindowControl, AskDatesWindowViewModel>(dependencyResolver);
            AssociateViewAndViewModel<PreparationWindowControl, PreparationWindowViewModel>(dependencyResolver);
            AssociateViewAndViewModel<ReceptionWindowControl, ReceptionWindowViewModel>(dependencyResolver);
            AssociateViewAndViewModel<AskMoodWindowControl, AskMoodWindowViewModel>(dependencyResolver);
            AssociateViewAndViewModel<OrganisationReceptionWindowControl, OrganisationReceptionWindowViewModel>(dependencyResolver);
            AssociateViewAndViewModel<AskDepotWindowControl, AskDepotWindowViewModel>(dependencyResolver);
            AssociateViewAndViewModel<AskContrat_VenteWindowControl, AskContrat_VenteWindowViewModel>(dependencyResolver);
            AssociateViewAndViewModel<GenerationRDV_CommercialWindowControl, GenerationRDV_CommercialWindowViewModel>(dependencyResolver);
            AssociateViewAndViewModel<LaunchRoutineWindowControl, LaunchRoutineWindowViewModel>(dependencyResolver);
            AssociateViewAndViewModel<Import_Contrat_VenteWindowControl, Import_Contrat_VenteWindowViewModel>(dependencyResolver);
            AssociateViewAndViewModel<AskLotWindowControl, AskLotWindowViewModel>(dependencyResolver);
            AssociateViewAndViewModel<InventaireInitialWindowControl, InventaireInitialWindowViewModel>(dependencyResolver);
            AssociateViewAndViewModel<RetourClientWindowControl, RetourClientWindowViewModel>(dependencyResolver);
            AssociateViewAndViewModel<TestEtiquetteWindowControl, TestEtiquetteWindowViewModel>(dependencyResolver);
            AssociateViewAndViewModel<TracabiliteDossierWindowControl, TracabiliteDossierViewModel>(dependencyResolver);
            AssociateViewAndViewModel<ControleEtiquetteWindowControl, ControleEtiquetteWindowViewModel>(dependencyResolver);
            AssociateViewAndViewModel<RetourFournisseurWindowControl, RetourFournisseurWindowViewModel>(dependencyResolver);
            AssociateViewAndViewModel<MouvementPaletteWindowControl, MouvementPaletteWindowViewModel>(dependencyResolver);
            AssociateViewAndViewModel<TransformationPaletteWindowControl, TransformationPaletteWindowViewModel>(dependencyResolver);
            AssociateViewAndViewModel<CorrectionPaletteWindowControl, CorrectionPaletteWindowViewModel>(dependencyResolver);
            AssociateViewAndViewModel<AskInformationsCommandeClientWindowControl, AskInformationsCommandeClientWindowViewModel>(dependencyResolver);
            AssociateViewAndViewModel<AskInformationsCommandeFournisseurWindowControl, AskInformationsCommandeFournisseurWindowViewModel>(dependencyResolver);
            AssociateViewAndViewModel<AskInformationsContratVenteWindowControl, AskInformationsContratVenteWindowViewModel>(dependencyResolver);
            AssociateViewAndViewModel<AskInformationsMAJ_Tarif_TransporteurWindowControl, AskInformationsMAJ_Tarif_TransporteurWindowViewModel>(dependencyResolver);
            AssociateViewAndViewModel<AskReclamation_FournisseurWindowControl, AskReclamation_FournisseurWindowViewModel>(dependencyResolver);
            AssociateViewAndViewModel<AskRetourPalettesWindowControl, AskRetourPalettesWindowViewModel>(dependencyResolver);
            AssociateViewAndViewModel<AskTypeRetourReclamationWindowControl, AskTypeRetourReclamationWindowViewModel>(dependencyResolver);
            AssociateViewAndViewModel<AskReceptionEchantillonWindowControl, AskReceptionEchantillonWindowViewModel>(dependencyResolver);
            AssociateViewAndViewModel<DuplicateFTWindowControl, DuplicateFTWindowViewModel>(dependencyResolver);
            AssociateViewAndViewModel<ShowClientsNonMouvementesWindowControl, ShowClientsNonMouvementesWindowViewModel>(dependencyResolver);
            AssociateViewAndViewModel<ShowDetailTDBWindowControl, ShowDetailTDBWindowViewModel>(dependencyResolver);
            AssociateViewAndViewModel<ShowDetailTDB3ValuesWindowControl, ShowDetailTDB3ValuesWindowViewModel>(dependencyResolver);
            AssociateViewAndViewModel<AffichageAbonnementCalendaireWindowControl, AffichageAbonnementCalendaireWindowViewModel>(dependencyResolver);
            AssociateViewAndViewModel<ShowGraphiqueWindowControl, ShowGraphiqueWindowViewModel>(dependencyResolver);
            AssociateViewAndViewModel<AskParetoWindowControl, AskParetoWindowViewModel>(dependencyResolver);
            AssociateViewAndViewModel<AskAnalyseCampagneWindowControl, AskAnalyseCampagneWindowViewModel>(dependencyResolver);
            AssociateViewAndViewModel<AskInformationsMAJ_Tarif_FournisseurWindowControl, AskInformationsMAJ_Tarif_FournisseurWindowViewModel>(dependencyResolver);

            // CRUD list pages served by GenericModulePage<T>. Dedicated pages, such as the
            // reception and preparation calendars, are interleaved and registered with the plain
            // generic form instead.
            AssociateViewAndViewModelWithGenericControl<ClientsPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<RDVCoPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<FournisseursPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<TransporteursPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Suivi_CommerciauxPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<ContactsPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<PrestatairesPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Contrat_PrestatairesPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Visite_PrestatairesPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Contrats_AchatPageViewModel>(dependencyResolver);
            AssociateViewAndViewModel<CalendrierReceptionsPage, CalendrierReceptionsPageViewModel>(dependencyResolver);
            AssociateViewAndViewModel<CalendrierPreparationsPage, CalendrierPreparationsPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Commandes_FournisseurPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Expedition_FournisseursPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Vue_Reception_Palette_Items_ListPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Factures_FournisseurPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Factures_Fournisseur_TransportPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Avoirs_FournisseurPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Promos_AchatPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Ristourne_FournisseurPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Promo_Fournisseur_CascadePageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<ConteneursPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<ComAchatPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<SalariesPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<CongesPageViewModel>(dependencyResolver);
            AssociateViewAndViewModel<CongesSchedulePage, CongesSchedulePageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<FormationsPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Vue_Formation_List_AnalytiquePageViewModel>(dependencyResolver);
            AssociateViewAndViewModel<Tarifs_TransportPage, Tarifs_TransportPageViewModel>(dependencyResolver);
            AssociateViewAndViewModel<Ordres_TransportPage, Ordres_TransportPageViewModel>(dependencyResolver);
            // Home and dashboard pages have their own view types, created anew on each resolve.
            AssociateViewAndViewModel<HomePage, HomePageViewModel>(dependencyResolver);
            AssociateViewAndViewModel<SalesDashboardPage, SalesDashboardPageViewModel>(dependencyResolver);
            AssociateViewAndViewModel<DirectionDashboardPage, DirectionDashboardPageViewModel>(dependencyResolver);
            AssociateViewAndViewModel<StocksDashboardPage, StocksDashboardPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Objectif_CommerciauxPageViewModel>(dependencyResolver);
            AssociateViewAndViewModel<ResetMDPPage, ResetMDPPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<MesAlertesPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<MesCongesPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<MesRDVCoPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<MesTicketsPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Types_AdressePageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<PaysPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<MarquesPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<GammesPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<CategoriesPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Sous_Sous_CategoriesPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Sous_Categories_IndependantePageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<ConditionnementsPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<FamillesPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Unites_VentePageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Sous_CategoriesPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Sous_Categorie_AvoirsPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Types_ConditionnementPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Sous_ConditionnementsPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Particularite_ConditionnementsPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Modes_ReglementPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Delais_ReglementPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Etats_EntreprisePageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<IncotermsPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<SecteursPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Secteur_PrestatairesPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<StatutsPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<DevisesPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Taux_TVAPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Types_BudgetPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Types_RemisePageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Types_Paiement_BudgetPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Types_Plan_ControlePageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Statuts_ContratPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Statuts_TicketPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<FonctionsPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<ServicesPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<SexesPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Gamme_RistournesPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Etat_FormationsPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Domaine_FormationsPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Raison_MAJ_FTPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Types_CongePageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Security_GroupsPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<UtilisateursPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Types_ContratPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Types_EvenementPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Types_FAFPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Types_Cout_SupplementairePageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<HauteursPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Types_PalettePageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<RayonsPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<SallesPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<AlleesPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Super_BudgetPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Adresses_DepotPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<DepotsPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Types_Mouvement_InternePageViewModel>(dependencyResolver);
            AssociateViewAndViewModel<AdresseGeneratorPage, AdresseGeneratorPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Categorie_AvoirsPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Categorie_Amelioration_ContinuesPageViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditParametre_EntreprisePage, Parametre_EntrepriseEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Types_TicketPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Types_ClientPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Materiel_EntreprisesPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Caracteristique_Physico_ChimiquesPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<ContaminantsPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Categorie_CaracteristiquesPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<CaracteristiquesPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<CitationsPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Message_AccueilsPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<AbonnementPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<ProvisionPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Regroupement_ComptablePageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Compte_ComptablePageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Emballage_MateriauxsPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Nomenclature_Eco_EmballagesPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Fournisseur_FermeturePageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Limite_Preparation_CadenciersPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Plans_ControlePageViewModel>(dependencyResolver);
            AssociateViewAndViewModel<ReclamationPage, ReclamationPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Bulletins_AnalysePageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<LaboratoiresPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<AnalysesPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Veilles_SanitairePageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Veilles_ReglementairePageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<MailToSendPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Ameliorations_ContinuePageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Validation_EtiquettePageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Suivi_EtiquettePageViewModel>(dependencyResolver);
            AssociateViewAndViewModel<IndicatorPage, IndicatorPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Fournisseur_EvaluationPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Entreprise_EvaluationPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Contrats_VentePageViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditClient_TransmissionPage, Client_TransmissionEditItemViewModel_With_List>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Commandes_ClientPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Commandes_Client_EDIPageViewModel>(dependencyResolver);
            AssociateViewAndViewModel<Vue_Analyse_Detail_Contrat_Vente_ListPage, Vue_Analyse_Detail_Contrat_Vente_ListPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Reservation_CampagnePageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Reservation_QuantitePageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Factures_ClientPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Avoirs_ClientPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Retours_ClientPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Factures_Client_ProformaPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<BudgetsPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<CPVPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Commission_MOMPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Promos_VentePageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<RFAPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<PolComPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Contrat_DatePageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<ArticlesPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Articles_Non_MarchandisePageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Commentaire_ArticlesPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Commentaire_Article_Commande_FournisseursPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Depots_PalettePageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Solde_Palette_FournisseurPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Palette_ReservationsPageViewModel>(dependencyResolver);
            // Stock and traceability pages with their own views sit among the generic stock pages;
            // the warehouse operation pages (preparation, reception, customer return) follow.
            AssociateViewAndViewModel<PalettesPage, PalettesPageViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EchantillotequePage, EchantillotequePageViewModel>(dependencyResolver);
            AssociateViewAndViewModel<TracabilitesPage, TracabilitesPageViewModel>(dependencyResolver);
            AssociateViewAndViewModel<LotsPage, LotsPageViewModel>(dependencyResolver);
            AssociateViewAndViewModel<StockFromArticlesPage, StockFromArticlesPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<StockFromArticlesPeriodePageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<StockFromAdressesPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<InventairesPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Point_Proprete_EntrepotsPageViewModel>(dependencyResolver);
            AssociateViewAndViewModel<PreparationCommandePage, PreparationCommandePageViewModel>(dependencyResolver);
            AssociateViewAndViewModel<ReceptionPage, ReceptionPageViewModel>(dependencyResolver);
            AssociateViewAndViewModel<RetourClientPage, RetourClientPageViewModel>(dependencyResolver);
            AssociateViewAndViewModel<MouvementsBetweenDates_OfflinePage, MouvementsBetweenDates_OfflinePageViewModel>(dependencyResolver);
            AssociateViewAndViewModel<Vue_Stock_Palette_A_DatePage, Vue_Stock_Palette_A_DatePageViewModel>(dependencyResolver);
            AssociateViewAndViewModel<Vue_Stock_Direct_A_DatePage, Vue_Stock_Direct_A_DatePageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Vue_Routine_LogsPageViewModel>(dependencyResolver);
            AssociateViewAndViewModel<Vue_Analyse_Marge_CommandePage, Vue_Analyse_Marge_CommandePageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Enveloppe_DollarsPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Generation_FacturesPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Reservation_DollarsPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Deblocage_Financier_EnveloppesPageViewModel>(dependencyResolver);
            AssociateViewAndViewModelWithGenericControl<Option_DollarPageViewModel>(dependencyResolver);
            // Edit pages: each item view model is bound to its Edit page, and a new page is
            // created on each resolve.
            AssociateViewAndViewModel<EditLotsPage, LotEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditCategoriePage, CategorieEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditFamillePage, FamilleEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditType_ConditionnementPage, Type_ConditionnementEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditConditionnementPage, ConditionnementEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditMarquePage, MarqueEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditGammePage, GammeEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditUnite_VentePage, Unite_VenteEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditSous_CategoriePage, Sous_CategorieEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditEtat_EntreprisePage, Etat_EntrepriseEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditIncotermPage, IncotermEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditSecteurPage, SecteurEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditSecteur_PrestatairePage, Secteur_PrestataireEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditStatutPage, StatutEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditFonctionPage, FonctionEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditCategorie_AvoirPage, Categorie_AvoirEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditCategorie_Amelioration_ContinuePage, Categorie_Amelioration_ContinueEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditSous_Categorie_AvoirPage, Sous_Categorie_AvoirEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditServicePage, ServiceEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditSexPage, SexEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditGamme_RistournePage, Gamme_RistourneEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditDomaine_FormationPage, Domaine_FormationEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditEtat_FormationPage, Etat_FormationEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditRaison_MAJ_FTPage, Raison_MAJ_FTEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditType_ContratPage, Type_ContratEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditType_CongePage, Type_CongeEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditType_EvenementPage, Type_EvenementEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditTaux_TVAPage, Taux_TVAEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditPaysPage, PaysEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditMode_ReglementPage, Mode_ReglementEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditDelai_ReglementPage, Delai_ReglementEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditDepotPage, DepotEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditType_PalettePage, Type_PaletteEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditDevisePage, DeviseEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditFormationPage, FormationEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditType_Paiement_BudgetPage, Type_Paiement_BudgetEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditType_RemisePage, Type_RemiseEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditType_TicketPage, Type_TicketEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditType_ClientPage, Type_ClientEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditType_BudgetPage, Type_BudgetEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditSuper_BudgetPage, Super_BudgetEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditType_AdressePage, Type_AdresseEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditAdresse_EntreprisePage, Adresse_EntrepriseEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditSallePage, SalleEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditType_Mouvement_InternePage, Type_Mouvement_InterneEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditEntreprisePage, EntrepriseEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditMessagerie_EntreprisePage, Messagerie_EntrepriseEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditAlleePage, AlleeEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditHauteurPage, HauteurEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditRayonPage, RayonEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditAdresses_DepotPage, Adresse_DepotEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditCongePage, CongeEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditTicketPage, TicketEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditStatut_ContratPage, Statut_ContratEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditStatut_TicketPage, Statut_TicketEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditContactPage, ContactEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditSuivi_CommercialPage, Suivi_CommercialEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditComAchatPage, ComAchatEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditContrat_AchatPage, Contrat_AchatEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditContrat_VentePage, Contrat_VenteEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditCommande_ClientPage, Commande_ClientEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditCommande_FournisseurPage, Commande_FournisseurEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditFacture_ClientPage, Facture_ClientEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditFacture_FournisseurPage, Facture_FournisseurEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditAvoir_ClientPage, Avoir_ClientEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditAvoir_FournisseurPage, Avoir_FournisseurEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditSalariePage, SalarieEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditOrdre_TransportPage, Ordre_TransportEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditTarif_TransportPage, Tarif_TransportEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditDepot_PalettePage, Depot_PaletteEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditSuiviPage, SuiviEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditArticlePage, ArticleEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditUtilisateurPage, UtilisateurEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditBudgetPage, BudgetEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditFichierPage, FichierEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditAnalysePage, AnalyseEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditVeille_SanitairePage, Veille_SanitaireEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditVeille_ReglementairePage, Veille_ReglementaireEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditPlan_ControlePage, Plan_ControleEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditType_Plan_ControlePage, Type_Plan_ControleEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditBulletin_AnalysePage, Bulletin_AnalyseEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditAmelioration_ContinuePage, Amelioration_ContinueEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditInformations_Bancaire_EntreprisePage, Informations_Bancaire_EntrepriseEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditSecurity_GroupPage, Security_GroupEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditType_FAFPage, Type_FAFEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditTypes_Cout_SupplementairePage, Type_Cout_SupplementaireEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditConteneurPage, ConteneurEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditSous_ConditionnementPage, Sous_ConditionnementEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditParticularite_ConditionnementPage, Particularite_ConditionnementEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditFacture_Fournisseur_TransportPage, Facture_Fournisseur_TransportEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditInventairePage, InventaireEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditInventaire_ContenuPage, Inventaire_ContenuEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditPoint_Proprete_EntrepotPage, Point_Proprete_EntrepotEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditRFAPage, RFAEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditPolComPage, PolComEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditRistourne_FournisseurPage, Ristourne_FournisseurEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditCPVPage, CPVEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditCommission_MOMPage, Commission_MOMEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditContrat_DatePage, Contrat_DateEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditPromos_ClientPage, Promo_ClientEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditPromos_FournisseurPage, Promo_FournisseurEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditSous_Sous_CategoriePage, Sous_Sous_CategorieEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditSous_Categorie_IndependantePage, Sous_Categorie_IndependanteEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditExpedition_FournisseurPage, Expedition_FournisseurEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditCommentaire_ArticlePage, Commentaire_ArticleEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditCommentaire_Article_Commande_FournisseurPage, Commentaire_Article_Commande_FournisseurEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditReclamationPage, ReclamationEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditGeneration_FacturesPage, Generation_FacturesEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditEnveloppe_DollarPage, Enveloppe_DollarEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditReservation_DollarPage, Reservation_DollarEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditDeblocage_Financier_EnveloppePage, Deblocage_Financier_EnveloppeEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditFournisseur_EvaluationPage, Fournisseur_EvaluationEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditEntreprise_EvaluationPage, Entreprise_EvaluationEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditPalette_ReservationsPage, Palette_ReservationEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditGlobal_RoutinesPage, Global_RoutinesEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditParametre_EntreprisePage, Parametre_EntrepriseEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditMateriel_EntreprisePage, Materiel_EntrepriseEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditVisite_PrestatairePage, Visite_PrestataireEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditContrat_PrestatairePage, Contrat_PrestataireEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditReservation_CampagnePage, Reservation_CampagneEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditReservation_QuantitePage, Reservation_QuantiteEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditObjectif_CommerciauxPage, Objectif_CommerciauxEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditValidation_EtiquettePage, Validation_EtiquetteEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditSuivi_EtiquettePage, Suivi_EtiquetteEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditCaracteristique_Physico_ChimiquePage, Caracteristique_Physico_ChimiqueEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditContaminantPage, ContaminantEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditCategorie_CaracteristiquePage, Categorie_CaracteristiqueEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditCaracteristiquePage, CaracteristiqueEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditCitationPage, CitationEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditMessage_AccueilPage, Message_AccueilEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditAbonnementPage, AbonnementEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditProvisionPage, ProvisionEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditRegroupement_ComptablePage, Regroupement_ComptableEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditCompte_ComptablePage, Compte_ComptableEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditOption_DollarPage, Option_DollarEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditEmballage_MateriauxPage, Emballage_MateriauxEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditNomenclature_Eco_EmballagePage, Nomenclature_Eco_EmballageEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditFournisseur_FermeturePage, Fournisseur_FermetureEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditLimite_Preparation_CadencierPage, Limite_Preparation_CadencierEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditReception_Palette_ItemsPage, Reception_Palette_ItemsEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditMailToSendPage, MailToSendEditItemViewModel>(dependencyResolver);
            AssociateViewAndViewModel<EditPromo_Fournisseur_CascadePage, Promo_Fournisseur_CascadeEditItemViewModel>(dependencyResolver);
        }
        #endregion

        #region Callback utilisé par ShellView Wpf
        /// <summary>
        /// Fourth DispatcherService callback. With no dispatcher, the action runs on the calling
        /// thread. Otherwise Dispatcher.Invoke runs it on the UI thread, the call returns after the
        /// action has finished, and exceptions from the action reach the caller.
        /// </summary>
        private void BeginInvokeAction(Action action)
        {
            var dispatcher = Application.Current.Dispatcher;
            if (dispatcher == null)
            {
                action();
            }
            else
            {
                dispatcher.Invoke(action);
            }
        }

        /// <summary>
        /// Synchronous marshal: inline when no dispatcher exists, otherwise Invoke. Invoke runs
        /// directly when the caller is already on the UI thread, and otherwise queues the action
        /// and blocks until it is done.
        /// </summary>
        private void InvokeAction(Action action)
        {
            var dispatcher = Application.Current.Dispatcher;
            if (dispatcher == null)
            {
                action();
            }
            else
            {
                dispatcher.Invoke(action);
            }
        }

        /// <summary>
        /// Async marshal: with no dispatcher, the action runs on the thread pool. Otherwise
        /// InvokeAsync queues it on the UI thread, even when called from that thread, and the task
        /// completes after the action has run.
        /// </summary>
        private async Task InvokeActionAsync(Action action)
        {
            var dispatcher = Application.Current.Dispatcher;
            if (dispatcher == null)
            {
                await Task.Run(() =>
                {
                    action();
                });

            }
            else
            {
                await dispatcher.InvokeAsync(action);
            }
        }

        /// <summary>
        /// For async work that must start on the UI thread. InvokeAsync(task) yields a
        /// DispatcherOperation&lt;Task&gt;: the first await gets the task once task() has started
        /// on the dispatcher, and the second awaits its completion. With no dispatcher, task() runs
        /// on the caller's thread. Exceptions from starting or running the task are logged, not
        /// rethrown, so callers see a completed task either way.
        /// </summary>
        private async Task InvokeTaskAsync(Func<Task> task)
        {
            try
            {
                var dispatcher = Application.Current.Dispatcher;
                if (dispatcher == null)
                {
                    await task();
                }
                else
                {
                    await await dispatcher.InvokeAsync(task);
                }
            }
            catch (Exception e)
            {
                Log.ForObject(this).Error(e).Send();
            }
        }
        #endregion
    }
}
