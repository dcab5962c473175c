namespace SelvoFen.Entities
{
    /// <summary>
    /// Marks a row that holds live values (read from the store, not a default or a cached copy):
    /// the order screen takes such a row over as its incoming client.
    /// </summary>
    public interface ILive
    {
    }
}
