namespace SelvoFen.Entities.Enums
{
    /// <summary>
    /// What a management attribute of an article does when an order is saved: 0 stays silent,
    /// ErrorLocked refuses the save, any other value asks the user to confirm.
    /// </summary>
    public enum AttributeBehavior
    {
        None = 0,
        ErrorLocked = 1,
    }
}
