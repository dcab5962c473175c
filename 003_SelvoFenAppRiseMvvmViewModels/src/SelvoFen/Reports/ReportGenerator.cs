using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SelvoFen.App.Constants;
using SelvoFen.App.Enums;
using SelvoFen.Reports.Enums;

namespace SelvoFen.Reports
{
    /// <summary>
    /// A report rendered by the report server: the report's name, its format and its content.
    /// </summary>
    public class ReportDocument
    {
        public string ReportName { get; set; }

        public string Format { get; set; }

        public byte[] Content { get; set; }
    }

    /// <summary>
    /// Renders the reports of the report server (the server the statistics viewer shows, on port
    /// 83 of the production address) as documents (PDF, XLS...), through its REST interface:
    /// a token for the account, a document created from the report and its parameters, then the
    /// document read. Every document made is recorded through the function the shell sets
    /// (folder, report, parameters, user, observation).
    /// </summary>
    public static class ReportGenerator
    {
        private const string ReportServerUser = "administrateur";
        private const string ReportServerPassword = "REPORT_SERVER_PASSWORD";

        private static Func<string, string, object, long?, string, Task> addVisuReportInformation;

        public static void SetAddVisuReportInformationFunction(Func<string, string, object, long?, string, Task> function)
        {
            addVisuReportInformation = function;
        }

        /// <summary>
        /// Any address other than the production one goes to the remote production server, as in
        /// the statistics viewer.
        /// </summary>
        private static string ReportServerUrl
        {
            get
            {
                string adresse = ApiRest.GetAdress() == ApiRest.ADDRESS_PRODUCTION ? ApiRest.ADDRESS_PRODUCTION : ApiRest.ADDRESS_PRODUCTION_DISTANCE;
                return "http://" + adresse + ":83";
            }
        }

        /// <summary>
        /// The folder of a report of Rapports, found by its name (empty for another report).
        /// </summary>
        private static string GetFolder(string reportName)
        {
            return typeof(Rapports).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Select(x => x.GetValue(null) as Rapport)
                .FirstOrDefault(x => x?.Name == reportName)?.Folder ?? string.Empty;
        }

        /// <summary>
        /// The report's parameters by name: a dictionary as it is, a single value as the
        /// report's Identifiant, any other object by its properties.
        /// </summary>
        private static Dictionary<string, object> GetParameterValues(object parameters)
        {
            var values = new Dictionary<string, object>();

            if (parameters == null)
                return values;

            if (parameters is IDictionary dictionary)
            {
                foreach (DictionaryEntry entry in dictionary)
                    values[entry.Key.ToString()] = entry.Value;
            }
            else if (parameters is string || parameters.GetType().IsPrimitive || parameters is decimal || parameters is DateTime)
            {
                values["Identifiant"] = parameters;
            }
            else
            {
                foreach (var property in JObject.FromObject(parameters).Properties())
                    values[property.Name] = ((JValue)property.Value).Value;
            }
            return values;
        }

        /// <summary>
        /// Renders the report with its parameters in format and reads the document. Throws when
        /// the report server cannot be reached or refuses the report.
        /// </summary>
        public static async Task<ReportDocument> CreateAndDownloadReportDocument(string reportName, object parameters, string format, string observation, long? utilisateur)
        {
            string folder = GetFolder(reportName);

            if (addVisuReportInformation != null)
                await addVisuReportInformation(folder, reportName, parameters, utilisateur, observation);

            using (var client = new HttpClient() { BaseAddress = new Uri(ReportServerUrl) })
            {
                var token = await client.PostAsync("Token", new FormUrlEncodedContent(new Dictionary<string, string>()
                {
                    { "grant_type", "password" },
                    { "username", ReportServerUser },
                    { "password", ReportServerPassword },
                }));
                token.EnsureSuccessStatusCode();
                string accessToken = JObject.Parse(await token.Content.ReadAsStringAsync())["access_token"]?.ToString();
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

                var request = new
                {
                    ReportId = string.IsNullOrEmpty(folder) ? reportName : folder + "/" + reportName,
                    Format = format,
                    ParameterValues = GetParameterValues(parameters),
                };
                var created = await client.PostAsync("api/reportserver/v2/documents", new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json"));
                created.EnsureSuccessStatusCode();
                string documentId = JsonConvert.DeserializeObject<string>(await created.Content.ReadAsStringAsync());

                var document = await client.GetAsync("api/reportserver/v2/documents/" + documentId);
                document.EnsureSuccessStatusCode();

                return new ReportDocument()
                {
                    ReportName = reportName,
                    Format = format,
                    Content = await document.Content.ReadAsByteArrayAsync(),
                };
            }
        }

        /// <summary>
        /// Writes the document to the temporary folder as fileName.format (the document's own
        /// format when none is given; a random name when no name is given) and returns its path.
        /// </summary>
        public static async Task<string> DownloadDocumentInTempFileAsync(this ReportDocument document, string fileName = null, string format = null)
        {
            string extension = (format ?? document.Format ?? string.Empty).ToLower();
            string name = string.IsNullOrWhiteSpace(fileName) ? App.Rise.Mvvm.Helpers.FilenameGenerator.GenerateRandomName(25) : fileName;
            foreach (char invalid in Path.GetInvalidFileNameChars())
                name = name.Replace(invalid, '_');

            string path = Path.Combine(Path.GetTempPath(), name + "." + extension);
            await File.WriteAllBytesAsync(path, document.Content);
            return path;
        }

        public static Task<string> DownloadDocumentInTempFileAsync(this ReportDocument document, string fileName, ReportTypes format)
        {
            return DownloadDocumentInTempFileAsync(document, fileName, format.ToString());
        }

        public static Task<MemoryStream> DownloadDocumentInMemoryAsync(this ReportDocument document)
        {
            return Task.FromResult(new MemoryStream(document.Content));
        }
    }
}
