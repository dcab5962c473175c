namespace SelvoFen.App.Rise.Mvvm.Logging
{
    /// <summary>
    /// Kind of a log entry; it picks the NLog level the entry is written at.
    /// </summary>
    public enum LogType
    {
        Info,
        Exception,
        ServiceException,
        Crash
    }
}
