using SelvoFen.Helpers;

namespace SelvoFen.App.DataStores
{
    /// <summary>
    /// Holds the API route name and the last-save module code that subclasses use for cache
    /// lookups.
    /// </summary>
    public class BaseDataStoreCloudNoTable<T> where T : class, new()
    {
        protected string moduleCode { get; private set; }
        public string ApiItemName = string.Empty;

        public BaseDataStoreCloudNoTable(string apiItemName)
        {
            this.ApiItemName = apiItemName;
            // The module code is fixed per entity type at construction, so every instance for the
            // same T shares one cache slot.
            moduleCode = LastSaveCodes.GetModuleCodeForLastSave(typeof(T));
        }
    }
}
