namespace SelvoFen.App.Services
{
    /// <summary>
    /// Sounds asked of SoundService; the host's player decides what each one sounds like.
    /// </summary>
    public enum SoundType
    {
        Error,
        Success,
        Success_Add,
        Warning,
        Negative,
        Indisponible,
        REJECTION,
        SUCCESS_1,
        SUCCESS_2,
        Degue,
        Succes,
        Succes2,
        ERROR,
        INTERROGATION,
        MESSAGERECEPTIONOK,
        MESSAGERECEPTIONTERMINEE,
        MESSAGESCANINTERDIT,
        MESSAGESCANCOMPLET
    }
}
