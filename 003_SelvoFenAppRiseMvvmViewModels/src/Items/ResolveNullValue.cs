namespace SelvoFen.App.Rise.Mvvm
{
    /// <summary>
    /// Value handed in from elsewhere (another screen, a lookup), or the given value when none
    /// came.
    /// </summary>
    public static class ResolveNullValue
    {
        public static T getIncomingValue<T>(T? incomingValue, T valueIfNull) where T : struct
        {
            return incomingValue ?? valueIfNull;
        }
    }
}
