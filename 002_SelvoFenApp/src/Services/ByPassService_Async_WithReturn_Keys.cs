namespace SelvoFen.App.Services
{
    /// <summary>
    /// Keys of the factories registered in ByPassService_Async_WithReturn (no caller names one yet).
    /// </summary>
    public enum ByPassService_Async_WithReturn_Keys
    {
    }
}
