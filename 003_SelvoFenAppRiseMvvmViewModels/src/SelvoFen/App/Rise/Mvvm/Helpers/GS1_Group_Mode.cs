namespace SelvoFen.App.Rise.Mvvm.Helpers
{
    /// <summary>
    /// How a GS1 application identifier is read (see String_Manipulation.GS1_Groups): Normal is
    /// the code alone; an X or Y code is followed by one digit, for X the length of its data, for
    /// Y its count of decimals.
    /// </summary>
    public enum GS1_Group_Mode
    {
        Normal,
        X,
        Y
    }
}
