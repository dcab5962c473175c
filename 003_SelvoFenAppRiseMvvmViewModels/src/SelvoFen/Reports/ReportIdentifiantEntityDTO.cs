namespace SelvoFen.Reports
{
    /// <summary>
    /// The parameters of a report that shows one record: its Identifiant, read by
    /// ReportGenerator as the report's parameter of that name.
    /// </summary>
    public class ReportIdentifiantEntityDTO<T>
    {
        public T Identifiant { get; set; }

        public ReportIdentifiantEntityDTO(T identifiant)
        {
            Identifiant = identifiant;
        }
    }
}
