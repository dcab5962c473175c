namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Entry an AskingWindow shows beside its text (App's message box callbacks): none, a text, a
    /// date, a decimal or a whole number.
    /// </summary>
    public enum AskingWindowType
    {
        None,
        Text,
        Date,
        Double,
        Int
    }
}
