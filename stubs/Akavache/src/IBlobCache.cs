// Stand-in replacement for Akavache (not served here): the blob cache, with only the members the
// SelvoFen code calls. Every operation runs at once, when it is called (Akavache's observables are
// hot too), and the observable it returns hands on its result or its fault.
using System;
using System.Reactive;

namespace Akavache
{
    public interface IBlobCache : IDisposable
    {
        /// <summary>
        /// The value stored under the key; fails with KeyNotFoundException when there is none (or it
        /// has expired).
        /// </summary>
        IObservable<T> GetObject<T>(string key);

        /// <summary>
        /// Stores the value under the key, replacing what was there.
        /// </summary>
        IObservable<Unit> InsertObject<T>(string key, T value, DateTimeOffset? absoluteExpiration = null);

        /// <summary>
        /// Removes the key when it holds a value of type T.
        /// </summary>
        IObservable<Unit> InvalidateObject<T>(string key);

        /// <summary>
        /// Removes the key, whatever it holds.
        /// </summary>
        IObservable<Unit> Invalidate(string key);

        /// <summary>
        /// Removes every key of this cache.
        /// </summary>
        IObservable<Unit> InvalidateAll();

        /// <summary>
        /// Completes once every write made so far is stored.
        /// </summary>
        IObservable<Unit> Flush();
    }
}
