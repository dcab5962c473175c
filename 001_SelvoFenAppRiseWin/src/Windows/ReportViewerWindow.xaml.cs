using System.Collections.Generic;
using System.Windows;
using SelvoFen.App.Constants;
using SelvoFen.App.Enums;
using Telerik.Reporting;
using Telerik.ReportViewer.Common;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour ReportViewerWindow.xaml
    /// </summary>
    public partial class ReportViewerWindow : Window
    {
        /// <summary>
        /// Any address other than ADDRESS_PRODUCTION resolves to ADDRESS_PRODUCTION_DISTANCE, as in
        /// the statistics viewer: reports live on the production report server.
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

        private ReportViewerWindow()
        {
            InitializeComponent();

            ReportViewer.ReportEngineConnection = new ReportServerConnectionInfo("http://" + Adress + ":83", "administrateur", "REPORT_SERVER_PASSWORD", 60000, true).ConnectionString;
        }

        /// <summary>
        /// The constructor is private, so windows are only built through this factory, which shows
        /// the report "Folder/Name" with its parameters: the identifier (when the report takes one)
        /// as "Identifiant", then each of moreParameters by its name.
        /// </summary>
        public static ReportViewerWindow Initialize(Rapport rapport, long? identifiant, Dictionary<string, object> moreParameters)
        {
            ReportViewerWindow window = new ReportViewerWindow();
            window.Title = rapport.Name;

            var source = new UriReportSource()
            {
                Uri = rapport.Folder + "/" + rapport.Name
            };

            if (rapport.WithIdentifier)
                source.Parameters.Add(new Parameter() { Name = "Identifiant", Value = identifiant });

            if (moreParameters != null)
            {
                foreach (var parameter in moreParameters)
                    source.Parameters.Add(new Parameter() { Name = parameter.Key, Value = parameter.Value });
            }

            window.ReportViewer.ReportSource = source;
            return window;
        }
    }
}
