/*
 * Base for cloud stores tied to a type T. It keeps the API route name and the module code that T
 * maps to. It also offers short overloads of the inherited connection-guarded helpers, each of
 * which passes this store in as the caller.
 */
using SelvoFen.Entities.Base;
using SelvoFen.Helpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class BaseDataStoreCloudNoTable<T> : BaseDataStoreCloud where T : class, new()
    {
        protected string moduleCode { get; private set; }
        /// <summary>
        /// Route segment given to the constructor; BaseDataStoreCloudOnlyReadList requests the full
        /// list of T at exactly this path.
        /// </summary>
        public string ApiItemName = string.Empty;

        public BaseDataStoreCloudNoTable(string apiItemName)
        {
            this.ApiItemName = apiItemName;
            // Computed once, when the store is built, from typeof(T). Derived stores use it as the
            // key for the server last-save lookup and for the offline cache.
            moduleCode = LastSaveCodes.GetModuleCodeForLastSave(typeof(T));
        }

        #region Helpers called without their caller: this store is the caller

        /// <summary>
        /// Each overload forwards to the same-named inherited helper and adds this as the last
        /// argument. The ItemNotNull variants accept a string, a nullable long or an entity as the
        /// value to test.
        /// </summary>
        protected Task<IEnumerable<TResult>> GetListOnlyIfConnected<TResult>(string url)
            => GetListOnlyIfConnected<TResult>(url, this);

        protected Task<TResult> GetItemOnlyIfConnected<TResult>(string url)
            => GetItemOnlyIfConnected<TResult>(url, this);

        protected Task<IEnumerable<TResult>> GetListOnlyIfConnectedAndItemNotNull<TResult>(string url, string itemToTest)
            => GetListOnlyIfConnectedAndItemNotNull<TResult>(url, itemToTest, this);

        protected Task<IEnumerable<TResult>> GetListOnlyIfConnectedAndItemNotNull<TResult>(string url, long? itemToTest)
            => GetListOnlyIfConnectedAndItemNotNull<TResult>(url, itemToTest, this);

        protected Task<IEnumerable<TResult>> GetListOnlyIfConnectedAndItemNotNull<TResult>(string url, EntityWithoutCreationInformations itemToTest)
            => GetListOnlyIfConnectedAndItemNotNull<TResult>(url, itemToTest, this);

        protected Task<TResult> GetItemOnlyIfConnectedAndItemNotNull<TResult>(string url, string itemToTest)
            => GetItemOnlyIfConnectedAndItemNotNull<TResult>(url, itemToTest, this);

        protected Task<TResult> GetItemOnlyIfConnectedAndItemNotNull<TResult>(string url, long? itemToTest)
            => GetItemOnlyIfConnectedAndItemNotNull<TResult>(url, itemToTest, this);

        protected Task<TResult> GetItemOnlyIfConnectedAndItemNotNull<TResult>(string url, EntityWithoutCreationInformations itemToTest)
            => GetItemOnlyIfConnectedAndItemNotNull<TResult>(url, itemToTest, this);

        #endregion
    }
}
