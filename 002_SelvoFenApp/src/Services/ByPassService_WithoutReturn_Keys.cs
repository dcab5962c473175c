namespace SelvoFen.App.Services
{
    /// <summary>
    /// Keys of the actions registered in ByPassService_WithoutReturn (no caller names one yet).
    /// </summary>
    public enum ByPassService_WithoutReturn_Keys
    {
    }
}
