/*
 * Maps a file extension to a MIME type through a case-insensitive table, falling back to the
 * generic binary type when the extension is not listed. GetMimeType normalizes its input before
 * the lookup, and the nested Image class checks whether a type string is an image type.
 */
using System;
using System.Collections.Generic;

namespace SelvoFen.App.Enums
{
    /// <summary>
    /// MIME types of the files kept in Fichier records.
    /// </summary>
    public static class MimeTypes
    {
        /// <summary>
        /// Returned for a null, empty or unlisted extension.
        /// </summary>
        private const string Default = "application/octet-stream";

        /// <summary>
        /// With the OrdinalIgnoreCase comparer, "JPG" and "jpg" hit the same entry. Keys are stored
        /// without a dot.
        /// </summary>
        private static readonly Dictionary<string, string> ByExtension = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "bmp", "image/bmp" },
            { "gif", "image/gif" },
            { "jpg", "image/jpeg" },
            { "jpeg", "image/jpeg" },
            { "png", "image/png" },
            { "tif", "image/tiff" },
            { "tiff", "image/tiff" },
            { "ico", "image/x-icon" },
            { "svg", "image/svg+xml" },
            { "pdf", "application/pdf" },
            { "txt", "text/plain" },
            { "csv", "text/csv" },
            { "htm", "text/html" },
            { "html", "text/html" },
            { "xml", "application/xml" },
            { "json", "application/json" },
            { "zip", "application/zip" },
            { "doc", "application/msword" },
            { "docx", "application/vnd.openxmlformats-officedocument.wordprocessingml.document" },
            { "xls", "application/vnd.ms-excel" },
            { "xlsx", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet" },
            { "ppt", "application/vnd.ms-powerpoint" },
            { "pptx", "application/vnd.openxmlformats-officedocument.presentationml.presentation" },
            { "eml", "message/rfc822" },
            { "msg", "application/vnd.ms-outlook" },
        };

        /// <summary>
        /// The type of a file extension, given with or without its dot; an unknown extension gives
        /// application/octet-stream.
        /// </summary>
        public static string GetMimeType(string extension)
        {
            // A null becomes an empty string, which matches no key and gives Default. For example,
            // " .Pdf " becomes "Pdf" and gives application/pdf. TrimStart removes every leading
            // dot, so "..png" still gives image/png.
            var key = (extension ?? string.Empty).Trim().TrimStart('.');
            return ByExtension.TryGetValue(key, out var mimeType) ? mimeType : Default;
        }

        public static class Image
        {
            /// <summary>
            /// True for any image/* type.
            /// </summary>
            public static bool Is(string mimeType)
            {
                // A null type gives false. Leading spaces are trimmed and case is ignored, so "
                // IMAGE/PNG" gives true.
                return mimeType != null && mimeType.Trim().StartsWith("image/", StringComparison.OrdinalIgnoreCase);
            }
        }
    }
}
