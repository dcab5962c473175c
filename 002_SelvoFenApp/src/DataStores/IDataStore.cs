/*
 * Declares the contracts that data stores implement, ranging from read-only by id or as a list up
 * to full read and write. ViewOfT must derive from T, so a view can stand in for its entity. Every
 * read takes an optional force flag that defaults to false.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public interface IDataStoreOnlyRead<T>
    {
        Task<T> GetItemAsync(long id, bool force = false);
    }

    public interface IDataStoreOnlyReadList<T>
    {
        Task<IEnumerable<T>> GetItemsAsync(bool force = false);
    }

    public interface IDataStoreOnlyRead<T, ViewOfT>
        where ViewOfT : T
    {
        Task<IEnumerable<T>> GetItemsAsync(bool force = false);

        Task<IEnumerable<ViewOfT>> GetViewItemsAsync(bool force = false);

        /// <summary>
        /// Unlike GetItemAsync, the id here is nullable.
        /// </summary>
        Task<ViewOfT> GetViewItemAsync(long? id, bool force = false);

        Task<T> GetItemAsync(long id, bool force = false);
    }

    /// <summary>
    /// Stores that also write: each call answers a success flag with the id (or ids) the server
    /// returned.
    /// </summary>
    public interface IDataStore<T, ViewOfT> : IDataStoreOnlyRead<T, ViewOfT>
        where ViewOfT : T
    {
        Task<Tuple<bool, long>> AddEntityAsync(T item);

        Task<Tuple<bool, IEnumerable<long>>> AddEntitiesAsync(List<T> items);

        Task<Tuple<bool, long>> UpdateEntityAsync(T item);

        Task<Tuple<bool, IEnumerable<long>>> UpdateEntitiesAsync(List<T> items);

        Task<bool> DeleteEntityAsync(long id);
    }
}
