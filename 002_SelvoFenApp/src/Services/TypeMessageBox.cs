namespace SelvoFen.App.Services
{
    /// <summary>
    /// Kinds of message a message box carries.
    /// </summary>
    public enum TypeMessageBox
    {
        Question,
    }
}
