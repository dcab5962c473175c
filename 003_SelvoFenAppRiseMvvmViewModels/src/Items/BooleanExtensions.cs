namespace SelvoFen.App.Rise.Mvvm.Extensions
{
    /// <summary>
    /// A flag that is never null read like a nullable one (the inventory's Etat).
    /// </summary>
    public static class BooleanExtensions
    {
        public static bool GetValueOrDefault(this bool value)
        {
            return value;
        }
    }
}
