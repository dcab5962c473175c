using SelvoFen.App.Constants;
using SelvoFen.App.Enums;
using System.Collections.Generic;
using Telerik.Reporting;
using Telerik.ReportViewer.Common;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Shows one report of the report server (App.ShowReportAsync, for ReportingService), on the
    /// server and account the statistics viewer uses.
    /// </summary>
    public partial class ReportViewerWindow : System.Windows.Window
    {
        /// <summary>
        /// Any address other than ADDRESS_PRODUCTION resolves to ADDRESS_PRODUCTION_DISTANCE, as in
        /// StatsViewerWindow.
        /// </summary>
        private static string Adress
        {
            get
            {
                if (ApiRest.GetAdress() == ApiRest.ADDRESS_PRODUCTION)
                    return ApiRest.ADDRESS_PRODUCTION;
                else
                    return ApiRest.ADDRESS_PRODUCTION_DISTANCE;
            }
        }

        public ReportViewerWindow()
        {
            InitializeComponent();

            ReportViewer.ReportEngineConnection = new ReportServerConnectionInfo("http://" + Adress + ":83", "administrateur", "REPORT_SERVER_PASSWORD", 60000, true).ConnectionString;
        }

        /// <summary>
        /// The window of the report "Folder/Name" of rapport; identifiant, when given, goes as the
        /// report's Identifiant parameter, then each entry of moreParameters under its own name.
        /// </summary>
        public static ReportViewerWindow Initialize(Rapport rapport, long? identifiant, Dictionary<string, object> moreParameters)
        {
            ReportViewerWindow win = new ReportViewerWindow();
            win.Title = rapport.Name;

            var source = new UriReportSource()
            {
                Uri = rapport.Folder + "/" + rapport.Name
            };
            if (identifiant.HasValue)
                source.Parameters.Add(new Parameter() { Name = "Identifiant", Value = identifiant.Value });
            if (moreParameters != null)
            {
                foreach (var parameter in moreParameters)
                    source.Parameters.Add(new Parameter() { Name = parameter.Key, Value = parameter.Value });
            }
            win.ReportViewer.ReportSource = source;

            return win;
        }
    }
}
