namespace SelvoFen.App.Services
{
    /// <summary>
    /// Kind of a message shown to the user.
    /// </summary>
    public enum MessageType
    {
        Error,
    }
}
