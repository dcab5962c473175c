using System;
using System.Web;

namespace SelvoFen.Helpers
{
    /// <summary>
    /// Class permettant de convertir une DateTime utilisable dans l'URL d'une requète WebApi (format: yyyy-MM-dd HH:mm:ss.fff)
    /// </summary>
    public static class DateTimeConverter
    {
        /// <summary>
        /// Converti une date en string au format encodé utilisable dans l'URL d'une requète WebApi (NB: sans withTime, l'heure est mise à 00:00:00.000).
        /// </summary>
        /// <param name="date">date à convertir</param>
        /// <returns></returns>
        private static string ConvertForUrl(DateTime? date, bool withTime)
        {
            // A null date gives null, not an empty string.
            if (!date.HasValue) return null;

            // Each field is built with a fixed-width numeric format, so the output does not depend
            // on the current culture and no time-zone shift is applied. The space becomes %20 and
            // the colons stay, e.g. "yyyy-MM-dd%2014:07:09.042", or "yyyy-MM-dd%2000:00:00.000"
            // without time.
            return HttpUtility.UrlPathEncode(date.Value.Year.ToString("0000") + "-" + date.Value.Month.ToString("00") + "-" + date.Value.Day.ToString("00") + " "
                                             + (withTime ? date.Value.Hour.ToString("00") : "00") + ":" + (withTime ? date.Value.Minute.ToString("00") : "00") + ":" + (withTime ? date.Value.Second.ToString("00") : "00") + "." + (withTime ? date.Value.Millisecond.ToString("000") : "000"));
            
        }

        /// <summary>
        /// Converti une date en string utilisable dans l'URL d'une requète WebApi
        /// </summary>
        /// <param name="date">date à convertir</param>
        /// <returns></returns>
        public static string ConvertForUrlWithTime(DateTime? date)
        {
            return ConvertForUrl(date, true);
        }

        /// <summary>
        /// Converti une date en string utilisable dans l'URL d'une requète WebApi
        /// </summary>
        /// <param name="date">date à convertir</param>
        /// <returns></returns>
        public static string ConvertForUrlWithoutTime(DateTime? date)
        {
            return ConvertForUrl(date, false);
        }
    }
}
