namespace SelvoFen.Constants
{
    /// <summary>
    /// Type codes of the tracking tags (SuiviTags.GetTag) by table.
    /// </summary>
    public enum TableCoupleCodeSuiviTagEnumValues
    {
        /// <summary>Réclamation client.</summary>
        RECC,
    }
}
