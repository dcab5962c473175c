namespace SelvoFen.Strings.Enums
{
    /// <summary>
    /// Languages of the interface; FR_FR is another name of FR.
    /// </summary>
    public enum Language
    {
        FR,
        EN,
        FR_FR = FR
    }
}
