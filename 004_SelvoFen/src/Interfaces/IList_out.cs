namespace SelvoFen.Interfaces
{
    /// <summary>
    /// A list row handed out by one view model to another (for example a client passed to the
    /// order screen).
    /// </summary>
    public interface IList_out
    {
    }
}
