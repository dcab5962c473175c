using System.Collections.Generic;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.TextBased.Csv;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Export formats ExportWindow offers, and the provider that writes a workbook in each.
    /// </summary>
    public static class FileHelper
    {
        /// <summary>
        /// Names of the formats, in the order the window lists them; the first is preselected.
        /// </summary>
        public static List<string> ExportFormats
        {
            get { return new List<string>() { "Csv" }; }
        }

        /// <summary>
        /// Provider of the format named, or null for a name that is not in ExportFormats.
        /// </summary>
        public static IWorkbookFormatProvider GetFormatProvider(string format)
        {
            switch (format)
            {
                case "Csv":
                    return new CsvFormatProvider();
                default:
                    return null;
            }
        }
    }
}
