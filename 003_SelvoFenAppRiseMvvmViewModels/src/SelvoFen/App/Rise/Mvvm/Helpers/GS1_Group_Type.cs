namespace SelvoFen.App.Rise.Mvvm.Helpers
{
    /// <summary>
    /// What the data of a GS1 application identifier is made of.
    /// </summary>
    public enum GS1_Group_Type
    {
        Digits,
        Alphanumerical,
        YYMMDD
    }
}
