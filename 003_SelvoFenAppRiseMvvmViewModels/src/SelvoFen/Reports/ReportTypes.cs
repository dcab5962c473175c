namespace SelvoFen.Reports.Enums
{
    /// <summary>
    /// Formats a report document is rendered in (the report server's format names).
    /// </summary>
    public enum ReportTypes
    {
        XLS,
    }
}
