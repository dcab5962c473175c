// Stand-in for Telerik Document Processing (shipped with Telerik UI for WPF): writing a
// workbook to a stream. CsvFormatProvider writes the first worksheet as comma-separated values.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders
{
    public interface IWorkbookFormatProvider
    {
        /// <summary>File extensions of the format, e.g. ".csv".</summary>
        IEnumerable<string> SupportedExtensions { get; }

        void Export(Workbook workbook, Stream output);
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.TextBased.Csv
{
    public class CsvFormatProvider : IWorkbookFormatProvider
    {
        public IEnumerable<string> SupportedExtensions
        {
            get { return new[] { ".csv" }; }
        }

        /// <summary>
        /// One line per row from row 0 to the last used row, one field per column from column 0
        /// to the last used column; fields holding a comma, quote or line break are quoted.
        /// </summary>
        public void Export(Workbook workbook, Stream output)
        {
            var worksheet = workbook.Worksheets.FirstOrDefault();
            var writer = new StreamWriter(output, new UTF8Encoding(true));
            if (worksheet != null && worksheet.Content.Count > 0)
            {
                var lastRow = worksheet.Content.Keys.Max(k => k.Row);
                var lastColumn = worksheet.Content.Keys.Max(k => k.Column);
                for (var row = 0; row <= lastRow; row++)
                {
                    var fields = new List<string>();
                    for (var column = 0; column <= lastColumn; column++)
                    {
                        worksheet.Content.TryGetValue((row, column), out var content);
                        fields.Add(Quote(Format(content?.Value)));
                    }
                    writer.WriteLine(string.Join(",", fields));
                }
            }
            writer.Flush();
        }

        private static string Format(object value)
        {
            switch (value)
            {
                case null:
                    return string.Empty;
                case DateTime date:
                    return date.ToString(CultureInfo.CurrentCulture);
                case double number:
                    return number.ToString(CultureInfo.InvariantCulture);
                case bool flag:
                    return flag ? "TRUE" : "FALSE";
                default:
                    return value.ToString();
            }
        }

        private static string Quote(string field)
        {
            if (field.IndexOfAny(new[] { ',', '"', '\n', '\r' }) < 0)
                return field;
            return "\"" + field.Replace("\"", "\"\"") + "\"";
        }
    }
}
