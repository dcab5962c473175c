/*
 * Wraps the backend REST API in data-store classes. Static helpers in BaseDataStoreCloud do the
 * HTTP work: each GET, POST, PUT or DELETE builds its own HttpClient against ApiRest.BackendUrl,
 * records failed status codes through ProcessStatusCodeNotSuccess, and turns caught exceptions
 * into a default result. The OnlyIfConnected wrappers skip the request when ServerApiRestService
 * reports no connection. BaseDataStoreCloudStatic<T> builds the entity CRUD URLs from an
 * ApiItemName and judges success from the returned ids. The generic store classes forward to these
 * helpers with their own ApiItemName and key functions, so callers see null, an empty list, false
 * or a (false, 0) tuple rather than HTTP errors.
 */
using SelvoFen.App.Constants;
using SelvoFen.Extensions;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class BaseDataStoreCloud
    {
        #region CRUD Server Methods

        #region Get
        /// <summary>
        /// A null or empty string counts as a missing item. Offline or missing both give a new
        /// empty list, so callers can enumerate without a null check.
        /// </summary>
        public static async Task<IEnumerable<T>> GetListOnlyIfConnectedAndItemNotNull<T>(string url, string itemToTest, object caller)
        {
            if (ServerApiRestService.Current.IsConnected && !string.IsNullOrEmpty(itemToTest))
            {
                return await GetListAsync<T>(url, caller);
            }
            return new List<T>();
        }

        /// <summary>
        /// A null id and an id of 0 are treated alike through GetValueOrDefault. For example, null
        /// or 0 returns an empty list, while 7 performs the GET.
        /// </summary>
        public static async Task<IEnumerable<T>> GetListOnlyIfConnectedAndItemNotNull<T>(string url, long? itemToTest, object caller)
        {
            if (ServerApiRestService.Current.IsConnected && itemToTest.GetValueOrDefault() != 0)
            {
                return await GetListAsync<T>(url, caller);
            }

            return new List<T>();
        }

        public static async Task<IEnumerable<T>> GetListOnlyIfConnectedAndItemNotNull<T>(string url, EntityWithoutCreationInformations itemToTest, object caller)
        {
            // Reduces the entity to its Identifiant, so a null entity becomes 0 and falls into the
            // empty-list branch of the long? overload.
            return await GetListOnlyIfConnectedAndItemNotNull<T>(url, itemToTest?.Identifiant ?? 0, caller);
        }

        /// <summary>
        /// Same string test as the list variant, but the fallback is default(T), which is null for
        /// reference types.
        /// </summary>
        public static async Task<T> GetItemOnlyIfConnectedAndItemNotNull<T>(string url, string itemToTest, object caller)
        {
            if (ServerApiRestService.Current.IsConnected && !string.IsNullOrEmpty(itemToTest))
            {
                return await GetAsync<T>(url, caller);
            }

            return default;
        }

        /// <summary>
        /// An id of null or 0 returns default(T) without a request.
        /// </summary>
        public static async Task<T> GetItemOnlyIfConnectedAndItemNotNull<T>(string url, long? itemToTest, object caller)
        {
            if (ServerApiRestService.Current.IsConnected && itemToTest.GetValueOrDefault() != 0)
            {
                return await GetAsync<T>(url, caller);
            }

            return default;
        }

        public static async Task<T> GetItemOnlyIfConnectedAndItemNotNull<T>(string url, EntityWithoutCreationInformations itemToTest, object caller)
        {
            // A null entity maps to id 0 and therefore to default(T).
            return await GetItemOnlyIfConnectedAndItemNotNull<T>(url, itemToTest?.Identifiant ?? 0, caller);
        }

        /// <summary>
        /// No item test, only the connection check; default(T) is returned when offline.
        /// </summary>
        public static async Task<T> GetItemOnlyIfConnected<T>(string url, object caller)
        {
            if (ServerApiRestService.Current.IsConnected)
            {
                return await GetAsync<T>(url, caller);
            }

            return default;
        }

        /// <summary>
        /// Offline returns an empty list rather than null.
        /// </summary>
        public static async Task<IEnumerable<T>> GetListOnlyIfConnected<T>(string url, object caller)
        {
            if (ServerApiRestService.Current.IsConnected)
            {
                return await GetListAsync<T>(url, caller);
            }
            return new List<T>();
        }

        public static async Task<T> GetAsync<T>(string url, object caller)
        {
            try
            { 
                // A new HttpClient is created and disposed for every call, so no headers or
                // settings carry over between requests.
                using (var client = new HttpClient())
                {
                    // The trailing slash keeps the backend path when resolving the relative url.
                    // With a base ending in /api/, the url Avoir_Fournisseurs/5 resolves under
                    // /api. Without the slash, the api segment would be replaced.
                    client.BaseAddress = new Uri(ApiRest.BackendUrl + "/");
                    // Allows a single request up to ten minutes before HttpClient cancels it; the
                    // cancellation exception lands in the catch below and the result is default.
                    client.Timeout = TimeSpan.FromMinutes(10);
                    client.AddMivitroAuthentication();
                    var response = await client.GetAsync(url);
                    // A non-success status is recorded through ProcessStatusCodeNotSuccess and
                    // gives default(T) without reading or checking the body here.
                    if (!response.IsSuccessStatusCode)
                    {
                        await ProcessStatusCodeNotSuccess(response, caller);
                        return default;
                    }

                    // Runs only for successful responses, before the body is read.
                    GlobalVersionCheckerService.Current.Check(response);

                    var json = await response.Content.ReadAsStringAsync();

                    // A body containing the Swagger UI page title is taken as a wrong URL. The
                    // user is shown a message, and the thrown exception is caught below, so the
                    // caller still receives default.
                    if (json.Contains("<title>Swagger UI</title>"))
                    {
                        MessageBoxService.Current.ShowMessageBoxInformation($"Erreur d'URL Erreur d'url serveur demandée {url}. Contactez votre développeur logiciel.", true);
                        throw new Exception($"Erreur d'url, url demandée : {url}");
                    }

                    // When T is string, the raw body is returned unparsed. The double cast through
                    // object is what lets a string be returned as the generic T.
                    if (typeof(string).IsAssignableFrom(typeof(T)))
                        return (T)(object)await Task.FromResult(json);
                    // JSON parsing runs on the thread pool via Task.Run, so large bodies do not
                    // block the awaiting context.
                    return await Task.Run(() => Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json));
                }
            }
            catch (Exception)
            {
            }

            // Reached only when an exception was caught, including the Swagger UI case above.
            return default;
        }

        /// <summary>
        /// Same pipeline as GetAsync, but the body is always parsed as a JSON array. Every failure
        /// path, whether a bad status, an exception or the Swagger UI page, yields an empty list
        /// instead of null.
        /// </summary>
        public static async Task<IEnumerable<T>> GetListAsync<T>(string url, object caller)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri(ApiRest.BackendUrl + "/");
                    client.Timeout = TimeSpan.FromMinutes(10);
                    client.AddMivitroAuthentication();
                    var response = await client.GetAsync(url);
                    if (!response.IsSuccessStatusCode)
                    {
                        await ProcessStatusCodeNotSuccess(response, caller);
                        return new List<T>();
                    }

                    GlobalVersionCheckerService.Current.Check(response);

                    var json = await response.Content.ReadAsStringAsync();
                    if (json.Contains("<title>Swagger UI</title>"))
                    {
                        MessageBoxService.Current.ShowMessageBoxInformation($"Erreur d'URL Erreur d'url serveur demandée {url}. Contactez votre développeur logiciel.", true);
                        throw new Exception($"Erreur d'url, url demandée : {url}");
                    }

                    // A body of the JSON literal null would deserialize to null here, so an empty
                    // list is not guaranteed on success.
                    return await Task.Run(() => Newtonsoft.Json.JsonConvert.DeserializeObject<IEnumerable<T>>(json));
                }
            }
            catch (Exception ex)
            {
            }

            return new List<T>();
        }
        #endregion
        #region POST PUT DELETE
        /// <summary>
        /// Serializes itemToPost to JSON before opening the client and sends it as UTF-8
        /// application/json. The response body is parsed as T, for example a long id from
        /// AddEntityAsync or an id list from the bulk add.
        /// </summary>
        public static async Task<T> PostAsync<T, TPost>(string url, TPost itemToPost, object caller)
        {
            try
            {
                var json = await Task.Run(() => Newtonsoft.Json.JsonConvert.SerializeObject(itemToPost));

                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri(ApiRest.BackendUrl + "/");
                    client.Timeout = TimeSpan.FromMinutes(10);
                    client.AddMivitroAuthentication();
                    var response = await client.PostAsync(url, new StringContent(json, System.Text.Encoding.UTF8, "application/json"));
                    if (!response.IsSuccessStatusCode)
                    {
                        await ProcessStatusCodeNotSuccess(response, caller);
                        return default;
                    }

                    GlobalVersionCheckerService.Current.Check(response);

                    // The json variable is reused to hold the response body once the request body
                    // has been sent.
                    json = await response.Content.ReadAsStringAsync();
                    if (json.Contains("<title>Swagger UI</title>"))
                    {
                        MessageBoxService.Current.ShowMessageBoxInformation($"Erreur d'URL Erreur d'url serveur demandée {url}. Contactez votre développeur logiciel.", true);
                        throw new Exception($"Erreur d'url, url demandée : {url}");
                    }

                    // Unlike GetAsync there is no string shortcut, so T is always produced by the
                    // JSON parser.
                    return await Task.Run(() => Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json));
                }
            }
            catch (Exception ex)
            {
            }

            return default;
        }

        /// <summary>
        /// Mirrors PostAsync with an HTTP PUT. The result is whatever T the server returns, and
        /// default(T) on a bad status or any caught exception.
        /// </summary>
        public static async Task<T> PutAsync<T, TPut>(string url, TPut itemToPost, object caller)
        {
            try
            {
                var json = await Task.Run(() => Newtonsoft.Json.JsonConvert.SerializeObject(itemToPost));

                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri(ApiRest.BackendUrl + "/");
                    client.Timeout = TimeSpan.FromMinutes(10);
                    client.AddMivitroAuthentication();
                    var response = await client.PutAsync(url, new StringContent(json, System.Text.Encoding.UTF8, "application/json"));
                    if (!response.IsSuccessStatusCode)
                    {
                        await ProcessStatusCodeNotSuccess(response, caller);
                        return default;
                    }

                    GlobalVersionCheckerService.Current.Check(response);

                    json = await response.Content.ReadAsStringAsync();
                    if (json.Contains("<title>Swagger UI</title>"))
                    {
                        MessageBoxService.Current.ShowMessageBoxInformation($"Erreur d'URL Erreur d'url serveur demandée {url}. Contactez votre développeur logiciel.", true);
                        throw new Exception($"Erreur d'url, url demandée : {url}");
                    }

                    return await Task.Run(() => Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json));
                }
            }
            catch (Exception ex)
            {
            }

            return default;
        }

        /// <summary>
        /// Returns the status outcome directly; no body is read on success. A failed status is
        /// recorded first and then gives false, as does any exception.
        /// </summary>
        public static async Task<bool> DeleteAsync(string url, object caller)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri(ApiRest.BackendUrl + "/");
                    client.Timeout = TimeSpan.FromMinutes(10);
                    client.AddMivitroAuthentication();
                    var response = await client.DeleteAsync(url);
                    if (!response.IsSuccessStatusCode)
                    {
                        await ProcessStatusCodeNotSuccess(response, caller);
                    }
                    return response.IsSuccessStatusCode;
                }
            }
            catch (Exception ex)
            {
            }

            return false;
        }
        #endregion
        #endregion

        #region ProcessStatusCodeNotSuccess
        /// <summary>
        /// Reads the error body if it can; if reading throws, the message stays empty. The status
        /// code and that message are then passed to ByPassErrorSaveService, which every helper
        /// above calls on a non-success response.
        /// </summary>
        public static async Task ProcessStatusCodeNotSuccess(HttpResponseMessage response, object caller)
        {
            string msg = string.Empty;
            try
            {
                msg = await response.Content.ReadAsStringAsync();
            }
            catch (Exception ex) { }
            ByPassErrorSaveService.Current.SetLastErrorMessage(response.StatusCode, msg);

        }
        #endregion
    }

    /// <summary>
    /// Holds the connection and null checks plus URL shapes shared by the CRUD stores: POST and PUT
    /// to the resource for single items, bulklist for lists, and the id segment for update and
    /// delete.
    /// </summary>
    internal static class BaseDataStoreCloudStatic<T> where T : class
    {
        /// <summary>
        /// Posts to the bare resource name and expects the new id back. Success means a non-zero
        /// id, so a failed POST (default 0) gives (false, 0) and a returned 15 gives (true, 15).
        /// </summary>
        public static async Task<Tuple<bool, long>> AddEntityAsync(T item, string ApiItemName, object caller)
        {
            if (item is null || !ServerApiRestService.Current.IsConnected)
                return await Task.FromResult(new Tuple<bool, long>(false, 0));

            var id = await BaseDataStoreCloud.PostAsync<long, T>(ApiItemName, item, caller);

            return await Task.FromResult(new Tuple<bool, long>(id != 0, id));
        }

        /// <summary>
        /// A null or empty list returns (false, empty) without a request. Otherwise the whole list
        /// goes to the bulklist route in one POST.
        /// </summary>
        public static async Task<Tuple<bool, IEnumerable<long>>> AddEntitiesAsync(List<T> items, string ApiItemName, object caller)
        {
            if (items is null || !items.Any() || !ServerApiRestService.Current.IsConnected)
                return await Task.FromResult(new Tuple<bool, IEnumerable<long>>(false, new List<long>()));

            var ids = await BaseDataStoreCloud.PostAsync<IEnumerable<long>, List<T>>($"{ApiItemName}/bulklist", items, caller);

            // Success is a non-null id list, so an empty JSON array still counts as success, while
            // any failure, where PostAsync returns null, gives (false, null).
            return await Task.FromResult(new Tuple<bool, IEnumerable<long>>(ids is not null, ids));
        }

        public static async Task<bool> DeleteEntityAsync(long id, string ApiItemName, object caller)
        {
            if (!ServerApiRestService.Current.IsConnected)
                return false;

            // The id is placed in the path as is, including 0; only the connection is checked.
            return await BaseDataStoreCloud.DeleteAsync($"{ApiItemName}/{id}", caller);
        }

        /// <summary>
        /// The key function picks the id for the URL, so for an item whose key is 9 the PUT goes to
        /// the resource with 9 appended. A server answer of 0, or a failed request, is reported as
        /// (false, 0).
        /// </summary>
        public static async Task<Tuple<bool, long>> UpdateEntityAsync(T item, string ApiItemName, object caller, Func<T, long> FuncToGetIdentifier)
        {
            if (item is null || !ServerApiRestService.Current.IsConnected)
                return await Task.FromResult(new Tuple<bool, long>(false, 0));

            var id = FuncToGetIdentifier(item);
            var upid = await BaseDataStoreCloud.PutAsync<long, T>($"{ApiItemName}/{id}", item, caller);
            return await Task.FromResult(new Tuple<bool, long>(upid != 0, upid));
        }

        public static async Task<Tuple<bool, IEnumerable<long>>> UpdateEntitiesAsync(List<T> items, string ApiItemName, object caller, Func<T, long> FuncToGetIdentifier)
        {
            if (items is null || !items.Any() || !ServerApiRestService.Current.IsConnected)
                return await Task.FromResult(new Tuple<bool, IEnumerable<long>>(false, new List<long>()));

            // The bulk update uses the same bulklist route as the bulk add but with PUT; no
            // per-item key is needed, so FuncToGetIdentifier is not called.
            var ids = await BaseDataStoreCloud.PutAsync<IEnumerable<long>, List<T>>($"{ApiItemName}/bulklist", items, caller);

            return await Task.FromResult(new Tuple<bool, IEnumerable<long>>(ids is not null, ids));

        }
    }

    /// <summary>
    /// Adds the write operations to the read-only store, each forwarding to
    /// BaseDataStoreCloudStatic&lt;T&gt; with this store's ApiItemName and itself as the caller
    /// passed on to error handling.
    /// </summary>
    public class BaseDataStoreCloud<T, ViewOfT> : BaseDataStoreCloudOnlyRead<T, ViewOfT>, IDataStore<T, ViewOfT>
        where T : class, new()
        where ViewOfT : class, T, new()
    {
        /// <summary>
        /// apiItemName is the first path segment of every URL this store builds, and itemPrimaryKey
        /// selects the id used in update URLs.
        /// </summary>
        public BaseDataStoreCloud(string apiItemName, Func<T, long> itemPrimaryKey)
            : base(apiItemName, itemPrimaryKey)
        { }

        public async Task<Tuple<bool, long>> AddEntityAsync(T item)
        {
            return await BaseDataStoreCloudStatic<T>.AddEntityAsync(item, ApiItemName, this);
        }

        public async Task<Tuple<bool, IEnumerable<long>>> AddEntitiesAsync(List<T> items)
        {
            return await BaseDataStoreCloudStatic<T>.AddEntitiesAsync(items, ApiItemName, this);
        }

        public async Task<bool> DeleteEntityAsync(long id)
        {
            return await BaseDataStoreCloudStatic<T>.DeleteEntityAsync(id, ApiItemName, this);
        }

        public async Task<Tuple<bool, long>> UpdateEntityAsync(T item)
        {
            // FuncToGetIdentifier comes from the base class and must return the record's server
            // id, since it becomes the last URL segment.
            return await BaseDataStoreCloudStatic<T>.UpdateEntityAsync(item, ApiItemName, this, FuncToGetIdentifier);
        }

        public async Task<Tuple<bool, IEnumerable<long>>> UpdateEntitiesAsync(List<T> items)
        {
            return await BaseDataStoreCloudStatic<T>.UpdateEntitiesAsync(items, ApiItemName, this, FuncToGetIdentifier);
        }
    }

    /// <summary>
    /// Adds reads of a lighter TLight shape served under the Light sub-route of the same resource.
    /// </summary>
    public class BaseDataStoreCloud<T, ViewOfT, TLight> : BaseDataStoreCloud<T, ViewOfT>
        where T : class, new()
        where ViewOfT : class, T, new()
        where TLight : class, new()
    {
        public BaseDataStoreCloud(string apiItemName, Func<T, long> funcToGetIdentifier)
            : base(apiItemName, funcToGetIdentifier)
        { }

        /// <summary>
        /// Returns null when offline but an empty list when the request itself fails, so null is
        /// how a caller can tell that no request was made.
        /// </summary>
        public async Task<IEnumerable<TLight>> GetLightItemsAsync()
        {
            if (ServerApiRestService.Current.IsConnected)
                return await BaseDataStoreCloud.GetListAsync<TLight>($"{ApiItemName}/Light", this);
            return null;
        }

        /// <summary>
        /// The id is used as given, 0 included; default is returned when offline or on failure.
        /// </summary>
        public async Task<TLight> GetLightItemAsync(long id)
        {
            if (ServerApiRestService.Current.IsConnected)
                return await BaseDataStoreCloud.GetAsync<TLight>($"{ApiItemName}/Light/{id}", this);
            return default;
        }
    }

    #region BaseDataStoreNN

    /// <summary>
    /// Store for join records keyed by two ids. Single-record URLs append idLeft and then idRight
    /// to the resource, and one-sided lists use the Left or Right sub-route.
    /// </summary>
    public class BaseDataStoreCloudNN<T> : IDataStoreNN<T> where T : class
    {
        /// <summary>
        /// The resource name every URL in this store starts with.
        /// </summary>
        public string ApiItemName = string.Empty;
        //Func pour récuperer le premier identifiant dans l'objet T de la jointure IdLeft
        public Func<T, long> FuncToGetIdentifierLeft = (x) => 0;
        //Func pour récuperer le second identifiant dans l'objet T de la jointure IdRight
        public Func<T, long> FuncToGetIdentifierRight = (x) => 0;

        public BaseDataStoreCloudNN(string apiItemName, Func<T, long> funcToGetIdentifierLeft, Func<T, long> funcToGetIdentifierRight)
        {
            ApiItemName = apiItemName;
            FuncToGetIdentifierLeft = funcToGetIdentifierLeft;
            FuncToGetIdentifierRight = funcToGetIdentifierRight;
        }

        /// <summary>
        /// Posts to the bare resource name; a returned id of 0, or any failure, is reported as
        /// (false, 0).
        /// </summary>
        public async Task<Tuple<bool, long>> AddItemAsync(T item)
        {
            if (item is null || !ServerApiRestService.Current.IsConnected)
                return await Task.FromResult(new Tuple<bool, long>(false, 0));

            var newid = await BaseDataStoreCloud.PostAsync<long, T>($"{ApiItemName}", item, this);

            return await Task.FromResult(new Tuple<bool, long>(newid != 0, newid));
        }

        public async Task<bool> DeleteItemAsync(long idLeft, long idRight)
        {
            if (!ServerApiRestService.Current.IsConnected)
                return false;

            // Left id first, then right id, matching the order used by get and update.
            return await BaseDataStoreCloud.DeleteAsync($"{ApiItemName}/{idLeft}/{idRight}", this);
        }

        public async Task<Tuple<bool, long>> UpdateItemAsync(T item)
        {
            if (item is null || !ServerApiRestService.Current.IsConnected)
                return await Task.FromResult(new Tuple<bool, long>(false, 0));

            // Both key functions run on the item to rebuild the two-part key; the defaults
            // declared above return 0 for each.
            var idLeft = FuncToGetIdentifierLeft(item);
            var idRight = FuncToGetIdentifierRight(item);

            var upid = await BaseDataStoreCloud.PutAsync<long, T>($"{ApiItemName}/{idLeft}/{idRight}", item, this);
            return await Task.FromResult(new Tuple<bool, long>(upid != 0, upid));
        }

        public async Task<T> GetItemAsync(long idLeft, long idRight)
        {
            if (ServerApiRestService.Current.IsConnected)
                return await BaseDataStoreCloud.GetAsync<T>($"{ApiItemName}/{idLeft}/{idRight}", this);
            return default;
        }

        /// <summary>
        /// Like the other list reads here, null means not connected, while a failed request yields
        /// an empty list.
        /// </summary>
        public async Task<IEnumerable<T>> GetItemsAsync()
        {
            if (ServerApiRestService.Current.IsConnected)
                return await BaseDataStoreCloud.GetListAsync<T>(ApiItemName, this);
            return null;
        }

        public async Task<IEnumerable<T>> GetItemsLeftAsync(long idLeft)
        {
            if (ServerApiRestService.Current.IsConnected)
                return await BaseDataStoreCloud.GetListAsync<T>($"{ApiItemName}/Left/{idLeft}", this);
            return null;
        }

        public async Task<IEnumerable<T>> GetItemsRightAsync(long idRight)
        {
            if (ServerApiRestService.Current.IsConnected)
                return await BaseDataStoreCloud.GetListAsync<T>($"{ApiItemName}/Right/{idRight}", this);
            return null;
        }
    }

    /// <summary>
    /// Adds reads of the ViewOfT list shape, using the same URLs as the base class with List
    /// inserted after the resource name.
    /// </summary>
    public class BaseDataStoreCloudNN<T, ViewOfT> : BaseDataStoreCloudNN<T>, IDataStoreNN<T, ViewOfT> 
        where T : class 
        where ViewOfT : class, T
    {
        /// <summary>
        /// keyPart1 and keyPart2 become the left and right key functions of the base class.
        /// </summary>
        public BaseDataStoreCloudNN(string apiItemName, Func<T, long> keyPart1, Func<T, long> keyPart2)
            : base(apiItemName, keyPart1, keyPart2)
        { }

        public async Task<IEnumerable<ViewOfT>> GetViewItemsAsync()
        {
            if (ServerApiRestService.Current.IsConnected)
                return await BaseDataStoreCloud.GetListAsync<ViewOfT>($"{ApiItemName}/List", this);
            return null;
        }

        public async Task<ViewOfT> GetViewItemAsync(long idLeft, long idRight)
        {
            if (ServerApiRestService.Current.IsConnected)
                return await BaseDataStoreCloud.GetAsync<ViewOfT>($"{ApiItemName}/List/{idLeft}/{idRight}", this);
            return default;
        }

        public async Task<IEnumerable<ViewOfT>> GetViewItemsLeftAsync(long idLeft)
        {
            if (ServerApiRestService.Current.IsConnected)
                return await BaseDataStoreCloud.GetListAsync<ViewOfT>($"{ApiItemName}/List/Left/{idLeft}", this);
            return null;
        }

        public async Task<IEnumerable<ViewOfT>> GetViewItemsRightAsync(long idRight)
        {
            if (ServerApiRestService.Current.IsConnected)
                return await BaseDataStoreCloud.GetListAsync<ViewOfT>($"{ApiItemName}/List/Right/{idRight}", this);
            return null;
        }
    }

    #endregion

    /// <summary>
    /// Stores the key function and adds the single-record read by id; the resource name is passed
    /// on to the base constructor.
    /// </summary>
    public class BaseDataStoreCloudOnlyRead<T> : BaseDataStoreCloudOnlyReadList<T>, IDataStoreOnlyRead<T>
        where T : class, new()
    {
        /// <summary>
        /// Replaced by the constructor argument; the default returns 0 for any item.
        /// </summary>
        public Func<T, long> FuncToGetIdentifier = (x) => 0;

        public BaseDataStoreCloudOnlyRead(string apiItemName, Func<T, long> funcToGetIdentifier)
            : base(apiItemName)
        {
            FuncToGetIdentifier = funcToGetIdentifier;
        }

        /// <summary>
        /// An id of 0 is treated as no record and returns default without a request, as does being
        /// offline. Derived stores can override this.
        /// </summary>
        public virtual async Task<T> GetItemAsync(long id, bool force = false)
        {
            if (ServerApiRestService.Current.IsConnected && id != 0)
                return await BaseDataStoreCloud.GetAsync<T>($"{ApiItemName}/{id}", this);
            return default;
        }
    }

    /// <summary>
    /// Client for a server-side routine under ApiItemName. A GET on the bare name runs it,
    /// LastExecution gives its last run time, and History gives past runs.
    /// </summary>
    public class BaseDataStoreCloudRoutine  
    {
        public string ApiItemName = string.Empty;
        public BaseDataStoreCloudRoutine(string apiItemName)
        {
            ApiItemName = apiItemName;
        }
        /// <summary>
        /// The response must deserialize into a (DateTime, bool, string) tuple. Null comes back
        /// both when offline and when the request fails, so the two cannot be told apart.
        /// </summary>
        public virtual async Task<Tuple<DateTime, bool,string>> ExecuteAsync()
        {
            if (ServerApiRestService.Current.IsConnected)
                return await BaseDataStoreCloud.GetAsync<Tuple<DateTime, bool, string>>(ApiItemName, this);
            return null;
        }
        /// <summary>
        /// Returns null when offline, on failure, or when the server sends a null body.
        /// </summary>
        public virtual async Task<DateTime?> GetLastExecutionAsync()
        {
            if (ServerApiRestService.Current.IsConnected)
                return await BaseDataStoreCloud.GetAsync<DateTime?>($"{ApiItemName}/LastExecution", this);
            return null;
        }
        /// <summary>
        /// Each history entry has the same tuple shape as the result of ExecuteAsync.
        /// </summary>
        public virtual async Task<List<Tuple<DateTime, bool, string>>?> GetHistoryAsync()
        {
            if (ServerApiRestService.Current.IsConnected)
                return await BaseDataStoreCloud.GetAsync<List<Tuple<DateTime, bool, string>>>($"{ApiItemName}/History", this);
            return null;
        }
    }
}
