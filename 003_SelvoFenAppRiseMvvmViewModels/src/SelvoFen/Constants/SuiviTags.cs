namespace SelvoFen.Constants
{
    /// <summary>
    /// Tracking tags put at the start of a mail subject, so that the mails of a record (a
    /// contract, an order, a claim...) and their replies can be found again.
    /// </summary>
    public static class SuiviTags
    {
        /// <summary>
        /// The tag of a record: its type code and identifier in brackets, e.g. [CV-125].
        /// </summary>
        public static string GetTag(string code, long identifiant)
        {
            return "[" + code + "-" + identifiant + "]";
        }
    }

    /// <summary>
    /// Type codes of the tracking tags.
    /// </summary>
    public enum SuiviTagActionTypes
    {
        /// <summary>Bulletin d'analyse.</summary>
        BA,
    }
}
