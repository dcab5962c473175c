/*
 * Code-behind for the main MahApps window, which gives the shared shell view model a set of
 * desktop operations and controls when the window may close. On the first Loaded event it passes
 * seven callbacks to ShellViewModel.Current.InitializeAsync: theme and language switching,
 * environment selection, picture and file browsing, a log viewer and launching a second copy of
 * the executable. Theme switching rebuilds the application's merged resource dictionaries from the
 * Telerik theme chosen in the shell view model. Closing is cancelled in favour of a mood prompt
 * when the data store's HasDisconnectedTodayAsync check returns false for the connected user.
 */
using LiveLogViewer.Views;
using SelvoFen.App.Constants;
using SelvoFen.App.Enums;
using SelvoFen.App.Rise.Mvvm.Enumerations;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using SelvoFen.App.Rise.Win.WindowControls;
using SelvoFen.App.Services;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;
using SelvoFen.Strings.Helpers;
using MahApps.Metro.Controls;
using ReactiveUI;
using Splat;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Policy;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Forms;
using Telerik.ReportViewer.Wpf;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour MainWindow.xaml
    /// </summary>
    public partial class MainWindow : MetroWindow
    {

        /// <summary>
        /// Uses the IScreen registered with Splat as DataContext, then sets the ControlzEx theme of
        /// the whole application to the light base with Accent1; the Telerik dictionaries are set
        /// separately by ReloadTelerikTheme.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            DataContext = Splat.Locator.Current.GetService<IScreen>();
            ControlzEx.Theming.ThemeManager.Current.ChangeTheme(System.Windows.Application.Current, "Light.Accent1", false);
            
        }

        /// <summary>
        /// Cleared after the first initialization so that later Loaded events, which WPF can raise
        /// again when the window re-enters the visual tree, do not call InitializeAsync a second
        /// time.
        /// </summary>
        private bool FirstLoad = true;

        private async void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            if (FirstLoad)
            {
                // The shell view model receives these methods as delegates to call later;
                // FirstLoad is cleared only once this await has completed.
                await ShellViewModel.Current.InitializeAsync(
                    SwitchThemeAsync,
                    SwitchLanguageAsync,
                    SelectEnvironment,
                    BrowsePictureAsync,
                    BrowseFileAsync,
                    OpenLogs,
                    StartAnotherInstanceAsync);
                FirstLoad = false;
            }
        }

        #region temporaire

        /// <summary>
        /// Starts a copy of this executable from the entry assembly's folder, passing the current
        /// login, API address and port as quoted "-name=value" arguments and the password in the
        /// copy's environment (App.PasswordVariable), so it is not on the command line.
        /// </summary>
        public async Task StartAnotherInstanceAsync()
        {
            await Task.Delay(0);
            // The executable path is the entry assembly's folder joined to a fixed file name;
            // UseShellExecute must be false for the Environment entry set below to reach the child
            // process.
            var directory = new FileInfo(Assembly.GetEntryAssembly().Location).Directory;
            string execLocation = directory.ToString() + "\\SelvoFen.App.Rise.Win.exe";

            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.CreateNoWindow = true;
            startInfo.UseShellExecute = false;
            startInfo.FileName = execLocation;
            // A null password becomes an empty string, so the variable is still set in the child's
            // environment.
            startInfo.Environment[App.PasswordVariable] = ShellViewModel.Current.ConnectedUser.Password ?? string.Empty;
            // Each argument is quoted on its own and the pieces are joined with spaces, so a login
            // or address containing spaces still arrives as one token.
            startInfo.Arguments = string.Join(" ",
                QuoteArgument("-u=" + ShellViewModel.Current.ConnectedUser.Login),
                QuoteArgument("-adresse=" + ApiRest.GetAdress()),
                QuoteArgument("-port=" + ApiRest.GetPort()));
            Process.Start(startInfo);
        }

        /// <summary>
        /// Quotes one argument so the standard Windows command-line splitting returns its exact
        /// text: a run of n backslashes is written unchanged before ordinary characters, as 2n+1
        /// before an embedded quote, and as 2n before the closing quote. Null is treated as empty
        /// and yields a bare pair of quotes.
        /// </summary>
        private static string QuoteArgument(string argument)
        {
            argument = argument ?? string.Empty;
            var builder = new StringBuilder("\"");
            int backslashes = 0;
            // Example: a\"b has one backslash before the quote, so 1*2+1 = 3 backslashes are
            // written and the result is "a\\\"b"; a\b keeps its single backslash and gives "a\b".
            foreach (char c in argument)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (c == '"')
                {
                    builder.Append('\\', backslashes * 2 + 1);
                }
                else
                {
                    builder.Append('\\', backslashes);
                }
                builder.Append(c);
                backslashes = 0;
            }
            // Trailing backslashes are doubled so they do not escape the closing quote: C:\dir\
            // becomes "C:\dir\\".
            builder.Append('\\', backslashes * 2);
            builder.Append('"');
            return builder.ToString();
        }

        /// <summary>
        /// Shows a single-selection WinForms open dialog limited to JPEG and PNG extensions and
        /// loads the chosen file into a new Fichier wrapped as a FichierItemViewModel; if any step
        /// throws, the catch discards the exception and null is returned.
        /// </summary>
        private async Task<FichierItemViewModel> BrowsePictureAsync()
        {
            FichierItemViewModel toReturn = null;
            try
            {
                await Task.Delay(0);
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.CheckFileExists = true;
                openFileDialog1.Multiselect = false;
                openFileDialog1.Filter = "Image files (*.jpg, *.jpeg, *.jpe, *.jfif, *.png) | *.jpg; *.jpeg; *.jpe; *.jfif; *.png";
                openFileDialog1.ShowDialog();
                // The DialogResult is not checked; a cancelled dialog leaves FileName as the empty
                // string, so nothing is read and null is returned.
                if (openFileDialog1.FileName != string.Empty)
                {
                    using (var openFilestream = openFileDialog1.OpenFile())
                    {
                        if (openFilestream != null)
                        {
                            var fichier = new SelvoFen.Entities.Fichier();
                            // The name is cut at the last backslash so that the extension comes
                            // from the file name alone: C:\img\photo.v2.jpg gives photo.v2.jpg and
                            // then jpg, while a name with no dot passes the whole name to
                            // GetMimeType. Nom_Fichier is afterwards replaced by the full path.
                            fichier.Nom_Fichier = openFileDialog1.FileName.Split('\\').Last();
                            string extension = fichier.Nom_Fichier.Split('.').Last();
                            fichier.MIME_TYPE = MimeTypes.GetMimeType(extension);
                            fichier.Nom_Fichier = openFileDialog1.FileName;
                            // The buffer is sized from the stream length and filled by one
                            // ReadAsync call; Date_Ajout_Fichier takes the local time of the
                            // selection.
                            fichier.Contenu = new byte[openFilestream.Length];
                            fichier.Date_Ajout_Fichier = DateTime.Now;
                            await openFilestream.ReadAsync(fichier.Contenu, 0, fichier.Contenu.Length);
                            // The Fichier is passed with a new Vue_Fichier_List to
                            // Cloner.SetParent, and the returned view model wraps that call's
                            // result.
                            toReturn = new FichierItemViewModel(Cloner.SetParent<Vue_Fichier_List, SelvoFen.Entities.Fichier>(new Vue_Fichier_List(), fichier));
                        }
                    }
                }
            }
            catch (Exception) { }
            return toReturn;
        }

        /// <summary>
        /// Follows the same steps and return rules as BrowsePictureAsync, but the filter accepts
        /// every file, so the MIME type depends only on the extension of the chosen name.
        /// </summary>
        private async Task<FichierItemViewModel> BrowseFileAsync()
        {
            FichierItemViewModel toReturn = null;
            try
            {
                await Task.Delay(0);
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.CheckFileExists = true;
                openFileDialog1.Multiselect = false;
                openFileDialog1.Filter = "All files (*.*)|*.*";
                openFileDialog1.ShowDialog();
                if (openFileDialog1.FileName != string.Empty)
                {
                    using (var openFilestream = openFileDialog1.OpenFile())
                    {
                        if (openFilestream != null)
                        {
                            var fichier = new SelvoFen.Entities.Fichier();
                            fichier.Nom_Fichier = openFileDialog1.FileName.Split('\\').Last();
                            string extension = fichier.Nom_Fichier.Split('.').Last();
                            fichier.MIME_TYPE = MimeTypes.GetMimeType(extension);
                            fichier.Nom_Fichier = openFileDialog1.FileName;
                            fichier.Contenu = new byte[openFilestream.Length];
                            fichier.Date_Ajout_Fichier = DateTime.Now;
                            await openFilestream.ReadAsync(fichier.Contenu, 0, fichier.Contenu.Length);
                            toReturn = new FichierItemViewModel(Cloner.SetParent<Vue_Fichier_List, SelvoFen.Entities.Fichier>(new Vue_Fichier_List(), fichier));
                        }
                    }
                }
            }
            catch (Exception) { }
            return toReturn;
        }

        /// <summary>
        /// The window is created and shown inside the delegate passed to
        /// DispatcherService.Current.RunOnUI; ShowDialog keeps that delegate running until the
        /// window closes.
        /// </summary>
        private void SelectEnvironment()
        {
            DispatcherService.Current.RunOnUI(() =>
            {
                SelectEnvironmentWindow window = new SelectEnvironmentWindow();
                window.ShowDialog();
            });
        }

        /// <summary>
        /// Holds the one open log viewer, or null when none is open; ClosedLogApp resets it so the
        /// next OpenLogs call builds a new window.
        /// </summary>
        private LiveLogViewer.Views.MainWindow logApp;
        private void OpenLogs()
        {
            DispatcherService.Current.RunOnUI(() =>
            {
                // The first call opens a viewer on logs.txt in the entry assembly's folder; while
                // that viewer is open, later calls only focus it.
                if (logApp == null)
                {
                    string directory = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                    string path = Path.Combine(directory, "logs.txt");
                    logApp = new LiveLogViewer.Views.MainWindow(path);
                    logApp.Show();
                    // This handler is what clears logApp; without it the field would keep a closed
                    // window and later calls would try to focus it.
                    logApp.Closed += ClosedLogApp;
                }
                else
                {
                    logApp.Focus();
                }
            });
        }

        private void ClosedLogApp(object sender, EventArgs e)
        {
            logApp = null;
        }
        #endregion temporaire

        #region Switch Theme
        
        /// <summary>
        /// Change le thème des composants Telerik (clair ou sombre)
        /// </summary>
        private async Task SwitchThemeAsync(bool themeIsLight)
        {
            await Task.Delay(0);
            // The bool only chooses the Windows11 palette variation; which theme assembly is
            // loaded comes from THEME_SELECTED through GetTelerikThemeName.
            ReloadTelerikTheme(themeIsLight);
        }

        /// <summary>
        /// Maps THEME_SELECTED to the "/AssemblyName" start of a pack URI that ReloadTelerikTheme
        /// completes with ";component/Themes/...xaml"; a null ShellViewModel.Current or any
        /// unlisted value falls back to Windows8.
        /// </summary>
        private static string GetTelerikThemeName()
        {
            switch (ShellViewModel.Current?.THEME_SELECTED)
            {
                case ThemeTelerikInstalled.Crystal:
                    return @"/Telerik.Windows.Themes.Crystal";
                case ThemeTelerikInstalled.Expression_Dark:
                    return @"/Telerik.Windows.Themes.Expression_Dark";
                case ThemeTelerikInstalled.Fluent:
                    return @"/Telerik.Windows.Themes.Fluent";
                case ThemeTelerikInstalled.Green:
                    return @"/Telerik.Windows.Themes.Green";
                case ThemeTelerikInstalled.Material:
                    return @"/Telerik.Windows.Themes.Material";
                case ThemeTelerikInstalled.Office_Black:
                    return @"/Telerik.Windows.Themes.Office_Black";
                case ThemeTelerikInstalled.Office_Blue:
                    return @"/Telerik.Windows.Themes.Office_Blue";
                case ThemeTelerikInstalled.Office2013:
                    return @"/Telerik.Windows.Themes.Office2013";
                case ThemeTelerikInstalled.Office2016:
                    return @"/Telerik.Windows.Themes.Office2016";
                case ThemeTelerikInstalled.Office2016Touch:
                    return @"/Telerik.Windows.Themes.Office2016Touch";
                case ThemeTelerikInstalled.Office2019:
                    return @"/Telerik.Windows.Themes.Office2019";
                case ThemeTelerikInstalled.Summer:
                    return @"/Telerik.Windows.Themes.Summer";
                case ThemeTelerikInstalled.Transparent:
                    return @"/Telerik.Windows.Themes.Transparent";
                case ThemeTelerikInstalled.Vista:
                    return @"/Telerik.Windows.Themes.Vista";
                case ThemeTelerikInstalled.VisualStudio2013:
                    return @"/Telerik.Windows.Themes.VisualStudio2013";
                case ThemeTelerikInstalled.VisualStudio2019:
                    return @"/Telerik.Windows.Themes.VisualStudio2019";
                case ThemeTelerikInstalled.Windows11:
                    return @"/Telerik.Windows.Themes.Windows11";
                case ThemeTelerikInstalled.Windows7:
                    return @"/Telerik.Windows.Themes.Windows7";
                case ThemeTelerikInstalled.Windows8:
                    return @"/Telerik.Windows.Themes.Windows8";
                case ThemeTelerikInstalled.Windows8Touch:
                    return @"/Telerik.Windows.Themes.Windows8Touch";
                default:
                    return @"/Telerik.Windows.Themes.Windows8";
            }
        }

        /// <summary>
        /// Recharge les dictionnaires de ressources du thème Telerik sélectionné
        /// </summary>
        public static void ReloadTelerikTheme(bool themeIsLight = true)
        {
            // The cast requires the running Application to be this program's App class and throws
            // InvalidCastException otherwise.
            var app = (App)System.Windows.Application.Current;
            app.Resources.Clear();

            // Only merged dictionaries whose Source contains "Telerik" are removed; null entries
            // and dictionaries without a Source count as an empty string and are kept. ToList
            // copies the matches first because the collection cannot change while it is
            // enumerated.
            var toRemove = app.Resources.MergedDictionaries.Where(x => (x?.Source?.ToString() ?? string.Empty).Contains("Telerik")).ToList();
            foreach (var elt in toRemove)
            {
                app.Resources.MergedDictionaries.Remove(elt);
            }

            if (themeIsLight)
            {
                // All seven dictionaries come from the same theme assembly, e.g. Fluent gives
                // /Telerik.Windows.Themes.Fluent;component/Themes/Telerik.Windows.Controls.GridView.xaml.
                Telerik.Windows.Controls.Windows11Palette.LoadPreset(Telerik.Windows.Controls.Windows11Palette.ColorVariation.Light);

                app.Resources.MergedDictionaries.Add(new System.Windows.ResourceDictionary() { Source = new Uri(GetTelerikThemeName() + ";component/Themes/System.Windows.xaml", UriKind.RelativeOrAbsolute) });
                app.Resources.MergedDictionaries.Add(new System.Windows.ResourceDictionary() { Source = new Uri(GetTelerikThemeName() + ";component/Themes/Telerik.Windows.Controls.xaml", UriKind.RelativeOrAbsolute) });
                app.Resources.MergedDictionaries.Add(new System.Windows.ResourceDictionary() { Source = new Uri(GetTelerikThemeName() + ";component/Themes/Telerik.Windows.Controls.Chart.xaml", UriKind.RelativeOrAbsolute) });
                app.Resources.MergedDictionaries.Add(new System.Windows.ResourceDictionary() { Source = new Uri(GetTelerikThemeName() + ";component/Themes/Telerik.Windows.Controls.Input.xaml", UriKind.RelativeOrAbsolute) });
                app.Resources.MergedDictionaries.Add(new System.Windows.ResourceDictionary() { Source = new Uri(GetTelerikThemeName() + ";component/Themes/Telerik.Windows.Controls.Data.xaml", UriKind.RelativeOrAbsolute) });
                app.Resources.MergedDictionaries.Add(new System.Windows.ResourceDictionary() { Source = new Uri(GetTelerikThemeName() + ";component/Themes/Telerik.Windows.Controls.GridView.xaml", UriKind.RelativeOrAbsolute) });
                app.Resources.MergedDictionaries.Add(new System.Windows.ResourceDictionary() { Source = new Uri(GetTelerikThemeName() + ";component/Themes/Telerik.Windows.Controls.Navigation.xaml", UriKind.RelativeOrAbsolute) });
            }
            else
            {
                // The dark branch loads the same dictionaries as the light one.
                Telerik.Windows.Controls.Windows11Palette.LoadPreset(Telerik.Windows.Controls.Windows11Palette.ColorVariation.Dark);

                app.Resources.MergedDictionaries.Add(new System.Windows.ResourceDictionary() { Source = new Uri(GetTelerikThemeName() + ";component/Themes/System.Windows.xaml", UriKind.RelativeOrAbsolute) });
                app.Resources.MergedDictionaries.Add(new System.Windows.ResourceDictionary() { Source = new Uri(GetTelerikThemeName() + ";component/Themes/Telerik.Windows.Controls.xaml", UriKind.RelativeOrAbsolute) });
                app.Resources.MergedDictionaries.Add(new System.Windows.ResourceDictionary() { Source = new Uri(GetTelerikThemeName() + ";component/Themes/Telerik.Windows.Controls.Chart.xaml", UriKind.RelativeOrAbsolute) });
                app.Resources.MergedDictionaries.Add(new System.Windows.ResourceDictionary() { Source = new Uri(GetTelerikThemeName() + ";component/Themes/Telerik.Windows.Controls.Input.xaml", UriKind.RelativeOrAbsolute) });
                app.Resources.MergedDictionaries.Add(new System.Windows.ResourceDictionary() { Source = new Uri(GetTelerikThemeName() + ";component/Themes/Telerik.Windows.Controls.Data.xaml", UriKind.RelativeOrAbsolute) });
                app.Resources.MergedDictionaries.Add(new System.Windows.ResourceDictionary() { Source = new Uri(GetTelerikThemeName() + ";component/Themes/Telerik.Windows.Controls.GridView.xaml", UriKind.RelativeOrAbsolute) });
                app.Resources.MergedDictionaries.Add(new System.Windows.ResourceDictionary() { Source = new Uri(GetTelerikThemeName() + ";component/Themes/Telerik.Windows.Controls.Navigation.xaml", UriKind.RelativeOrAbsolute) });
            }
            // Merged last, so for any key defined in several merged dictionaries WPF resolves it
            // from this one.
            app.Resources.MergedDictionaries.Add(new System.Windows.ResourceDictionary() { Source = new Uri("/SelvoFen.App.Rise.Win;component/ResourceDictionaries/SelvoFenDictionary.xaml", UriKind.RelativeOrAbsolute) });
        }

        /// <summary>
        /// Change le language 
        /// </summary>
        private void SwitchLanguageAsync(Language language)
        {
            // Translation.SetCulture runs first, then the calling thread's formatting and UI
            // cultures are set; EN maps to en-US, while FR and any other value map to fr-FR.
            Translation.SetCulture(language);
            switch (language)
            {
                case SelvoFen.Strings.Enums.Language.FR:
                    // Passing false for useUserOverride makes the culture ignore the user's
                    // Windows regional customizations.
                    System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("fr-FR", false);
                    System.Globalization.CultureInfo.CurrentUICulture = new System.Globalization.CultureInfo("fr-FR", false);
                    break;

                case SelvoFen.Strings.Enums.Language.EN:
                    System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);
                    System.Globalization.CultureInfo.CurrentUICulture = new System.Globalization.CultureInfo("en-US", false);
                    break;

                default:
                    System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("fr-FR", false);
                    System.Globalization.CultureInfo.CurrentUICulture = new System.Globalization.CultureInfo("fr-FR", false);
                    break;
            }
        }

        #endregion Switch Theme

        /// <summary>
        /// The check is skipped when skipMood is set on the shell view model or when no user is
        /// connected, that is, the identifier is null or 0.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (!(ShellViewModel.Current?.skipMood ?? false))
            {
                if ((ShellViewModel.Current?.ConnectedUser?.Identifiant ?? 0) != 0)
                {
                    bool test = true;
                    // The async check runs on a thread-pool thread while Wait blocks the UI
                    // thread, so its continuations do not need the blocked dispatcher; an
                    // exception from the check comes out of Wait wrapped in an AggregateException.
                    Task.Run(async () => { test = await DataAccessService.Current.Barometre_SocialDataStore.HasDisconnectedTodayAsync(ShellViewModel.Current?.ConnectedUser?.Identifiant ?? 0); }).Wait();
                    if (!test)
                    {
                        // The prompt's callback calls Close() again, which reruns this whole
                        // check, so the window only closes once the check returns true or skipMood
                        // is set.
                        e.Cancel = true;
                        var viewModel = new AskMoodWindowViewModel(false, async () =>
                        {
                            Close();
                        });

                        // The prompt is started from a thread-pool task that is not awaited, so
                        // OnClosing returns at once with the close cancelled.
                        Task.Run(async () => { await viewModel.ShowTheWindow(); });
                    }
                }
            }
        }

    }
}
