/*
 * Browses report statistics in a tree and shows the chosen one in a Telerik report viewer
 * connected to a report server. The constructor reads the public fields of a Statistiques instance
 * by reflection and keeps the Statistique values that the current user's security key allows. It
 * groups them by folder into StatsGroupTreeView nodes, each holding StatItemTreeView children.
 * Selecting a leaf points the viewer at "folder/report" and records both names. When rendering
 * ends, those names are logged together with the parameters and the user. The buttons ask the
 * viewer to export to pdf or xlsx.
 */
using SelvoFen.App.Constants;
using System.Linq;
using System.Windows;
using Telerik.ReportViewer.Common;
using SelvoFen.App.DataStores;
using SelvoFen.App.Enums;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Telerik.Reporting;
using Splat;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Reflection;
using Newtonsoft.Json.Linq;
using System.Windows.Controls.Primitives;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour StatsViewerWindow.xaml
    /// </summary>
    public partial class StatsViewerWindow : System.Windows.Window
    {
        private string folder;
        private string reportname;
        private static bool IsProduction
        {
            get { return ApiRest.GetAdress() == ApiRest.ADDRESS_PRODUCTION_DISTANCE || ApiRest.GetAdress() == ApiRest.ADDRESS_PRODUCTION; }
        }
        private static string Adress
        {
            get
            {
                // Any address other than ADDRESS_PRODUCTION, including non-production ones,
                // resolves to ADDRESS_PRODUCTION_DISTANCE, so the viewer always targets one of the
                // two production hosts.
                if (ApiRest.GetAdress() == ApiRest.ADDRESS_PRODUCTION)
                    return ApiRest.ADDRESS_PRODUCTION;
                else
                    return ApiRest.ADDRESS_PRODUCTION_DISTANCE;
            }
        }

        public StatsViewerWindow()
        {
            InitializeComponent();

            ReportViewer.ReportEngineConnection = new ReportServerConnectionInfo("http://" + Adress + ":83", "administrateur", "REPORT_SERVER_PASSWORD", 60000, true).ConnectionString;

            var statistiques = new Statistiques();
            List<StatsGroupTreeView> statslist = new List<StatsGroupTreeView>();
            // GetValue works for both static and instance fields. OfType drops null values and
            // non-Statistique values. Entries sharing the same Folder and FolderName pair collapse
            // into one group, and groups are sorted by FolderName.
            foreach (var stats in ((Statistiques)statistiques).GetType().GetFields().Select(field => field.GetValue(statistiques)).OfType<Statistique>().ToList().Where(x => SecurityService.Current.GetSecurity(x.SecuriteKey)).GroupBy(x => new { x.Folder, x.FolderName }, x => new { x.Report, x.ReportName, x.SecuriteKey }, (key, group) => new { key.Folder, key.FolderName, group }).OrderBy(x => x.FolderName))
            {
                // The arguments map crosswise: the node's Name receives FolderName and its
                // FolderName receives Folder.
                StatsGroupTreeView stat = new StatsGroupTreeView(stats.FolderName, stats.Folder);
                foreach (var item in stats.group.OrderBy(x => x.ReportName))
                {
                    // Likewise, the item's Name is the display ReportName and its ReportName is
                    // Report. Children are added before ItemsSource is set.
                    stat.Items.Add(new StatItemTreeView(item.ReportName, item.Report, stat));
                }
                statslist.Add(stat);
            }
            TreeView.ItemsSource = statslist;
        }

        #region TreeView

        public void StatSelected(StatItemTreeView stat)
        {
            // SelectedItem is null here both when nothing is selected and when a group node is
            // selected, because the "as" cast fails for StatsGroupTreeView.
            if (stat == null)
            {
                ReportViewer.Visibility = Visibility.Collapsed;
                TitreTextBlock.Text = "Veuillez choisir une stat";
            }
            else
            {
                // These fields are kept so that ReportViewer_RenderingEnd can log which report was
                // shown.
                folder = stat.Parent.FolderName;
                reportname = stat.ReportName;
                // With Folder "A" and Report "B", the URI becomes "A/B".
                var source = new UriReportSource()
                {
                    Uri = stat.Parent.FolderName + "/" + stat.ReportName
                };
                ReportViewer.ReportSource = source;

                TitreTextBlock.Text = stat.Name;
                ReportViewer.Visibility = Visibility.Visible;
            }
        }

        private void TreeView_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            StatSelected(TreeView.SelectedItem as StatItemTreeView);
        }

        #endregion TreeView

        #region Boutons

        private void ExportPdf(string format)
        {
            try
            {
                ReportViewer.ExportReport(format, null);
            }
            catch (Exception ex)
            {
            }

        }


        private void ButtonExportPdf_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ExportPdf("pdf");
        }

        private void ButtonExportXls_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ExportPdf("xlsx");
        }

        private async void ReportViewer_RenderingEnd(object sender, RenderingEndEventArgs args)
        {
            // The returned task is discarded, so logging never delays the viewer. The
            // null-conditional chain serializes missing parameters as JSON null, and the user is
            // null when nobody is connected.
            _ = DataAccessService.Current.VisuReportTelerikDataStore.AddEntityAsync(new VisuReportTelerik() { DateVisualisation = DateTime.Now, DossierReport = folder, ReportName = reportname, Parametres_Utilises = JsonConvert.SerializeObject(this?.ReportViewer?.ReportSource?.Parameters), Utilisateur = ShellViewModel.Current?.ConnectedUser?.Identifiant, Utilisateur_Observation = "FROM LAP'S : Fenêtre Statistiques" });
        }

        #endregion Boutons
    }

    /// <summary>
    /// Group node of the tree. The Reactive attributes make each property raise change
    /// notifications.
    /// </summary>
    public class StatsGroupTreeView : ReactiveUI.ReactiveObject
    {
        public StatsGroupTreeView(string name, string folderName)
        {
            // Items is assigned only here, and List does not notify on Add, so children must be
            // added before the tree is bound.
            Items = new List<StatItemTreeView>();
            Name = name;
            FolderName = folderName;
            IsExpanded = false;
            IsSelected = false;
        }

        [ReactiveUI.Fody.Helpers.Reactive]
        public string Name { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public string FolderName { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public List<StatItemTreeView> Items { get; private set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public bool IsExpanded { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public bool IsSelected { get; set; }
    }

    /// <summary>
    /// Leaf node of the tree. StatSelected uses its Parent back-reference to build the report URI.
    /// </summary>
    public class StatItemTreeView : ReactiveUI.ReactiveObject
    {
        public StatItemTreeView(string name, string reportName, StatsGroupTreeView parent)
        {
            Name = name;
            ReportName = reportName;
            Parent = parent;
        }

        [ReactiveUI.Fody.Helpers.Reactive]
        public string Name { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public string ReportName { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public bool IsExpanded { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public bool IsSelected { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public StatsGroupTreeView Parent { get; set; }
    }
}
