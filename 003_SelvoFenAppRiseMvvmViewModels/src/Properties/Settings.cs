namespace SelvoFen.App.Rise.Mvvm.Properties
{
    /// <summary>
    /// Application settings of the view models, read from the application's configuration file
    /// (section SelvoFen.App.Rise.Mvvm.Properties.Settings) through the .NET settings provider.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// Status given to a pallet created during an inventory; none when the configuration sets
        /// no value.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSetting()]
        public long? InventoryPalletCreated_StatutId
        {
            get
            {
                return ((long?)(this["InventoryPalletCreated_StatutId"]));
            }
        }
    }
}
