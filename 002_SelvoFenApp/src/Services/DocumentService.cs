using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace SelvoFen.App.Services
{
    /// <summary>
    /// Builds an HTML document from a model (one table of its values) and its lines (one table per
    /// line), writes it to a temporary file named after the template and opens it.
    /// </summary>
    public class DocumentService
    {
        #region Singleton

        private static readonly Lazy<DocumentService> Instance = new Lazy<DocumentService>(
            () => new DocumentService(), System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);

        public static DocumentService Current { get { return Instance.Value; } }

        #endregion

        /// <summary>
        /// The HTML text of the document nomModele for modele and its lignes.
        /// </summary>
        public string GenereString(string nomModele, object modele, IEnumerable lignes)
        {
            var html = new StringBuilder();
            html.Append("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>")
                .Append(WebUtility.HtmlEncode(nomModele)).Append("</title></head><body>");
            html.Append("<h1>").Append(WebUtility.HtmlEncode(nomModele.Replace('_', ' '))).Append("</h1>");
            AppendTable(html, modele);
            foreach (var ligne in lignes ?? Enumerable.Empty<object>())
                AppendTable(html, ligne);
            html.Append("</body></html>");
            return html.ToString();
        }

        /// <summary>
        /// Writes the document to a temporary .html file, opens it with the program registered for
        /// HTML and returns the file's path.
        /// </summary>
        public string GenereStringAndOpenModele(string nomModele, object modele, IEnumerable lignes)
        {
            var chemin = Path.Combine(Path.GetTempPath(), $"{nomModele}_{DateTime.Now:yyyyMMdd_HHmmss}.html");
            File.WriteAllText(chemin, GenereString(nomModele, modele, lignes), Encoding.UTF8);
            Process.Start(new ProcessStartInfo(chemin) { UseShellExecute = true });
            return chemin;
        }

        private static void AppendTable(StringBuilder html, object valeurs)
        {
            if (valeurs == null)
                return;
            html.Append("<table>");
            foreach (var propriete in valeurs.GetType().GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
            {
                var valeur = propriete.GetValue(valeurs);
                html.Append("<tr><th>").Append(WebUtility.HtmlEncode(propriete.Name.Replace('_', ' ')))
                    .Append("</th><td>").Append(WebUtility.HtmlEncode(valeur?.ToString() ?? "").Replace("\r\n", "<br/>"))
                    .Append("</td></tr>");
            }
            html.Append("</table>");
        }
    }
}
