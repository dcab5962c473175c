/*
 * Contracts for stores whose entries are keyed by a pair of ids, idLeft and idRight: single-entry
 * calls need both, while GetItemsLeftAsync and GetItemsRightAsync each take one side. The second
 * interface adds view reads, with ViewOfT deriving from T.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public interface IDataStoreNN<T>
    {
        Task<Tuple<bool, long>> AddItemAsync(T item);

        Task<Tuple<bool, long>> UpdateItemAsync(T item);

        Task<bool> DeleteItemAsync(long idLeft, long idRight);

        Task<T> GetItemAsync(long idLeft, long idRight);

        Task<IEnumerable<T>> GetItemsAsync();

        Task<IEnumerable<T>> GetItemsLeftAsync(long idLeft);

        Task<IEnumerable<T>> GetItemsRightAsync(long idRight);
    }

    public interface IDataStoreNN<T, ViewOfT> : IDataStoreNN<T>
        where ViewOfT : T
    {
        Task<IEnumerable<ViewOfT>> GetViewItemsAsync();
    }
}
