// Stand-in replacement for Akavache (not served here): what the in-memory and the SQLite caches
// share. Values are kept as text made by the serializer the set-up chose, with the name of their
// type and an optional expiration; each cache only says how it reads, writes and removes that text.
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Linq;

namespace Akavache
{
    internal abstract class BlobCacheBase : IBlobCache
    {
        private readonly object gate = new object();
        private bool disposed;

        protected BlobCacheBase(ISerializer serializer)
        {
            Serializer = serializer;
        }

        protected ISerializer Serializer { get; }

        /// <summary>
        /// The text stored under the key, when there is one that has not expired at nowUtc.
        /// </summary>
        protected abstract bool TryRead(string key, DateTime nowUtc, out string value);

        protected abstract void Write(string key, string typeName, string value, DateTime? expirationUtc);

        /// <summary>
        /// Removes the key; with a type name, only when the key holds a value of that type.
        /// </summary>
        protected abstract void Remove(string key, string typeName);

        protected abstract void RemoveAll();

        protected abstract void Close();

        public IObservable<T> GetObject<T>(string key)
        {
            return Run(() =>
            {
                string value;
                if (!TryRead(key, DateTime.UtcNow, out value))
                {
                    throw new KeyNotFoundException("The key '" + key + "' is not in the cache.");
                }

                return Serializer.Deserialize<T>(value);
            });
        }

        public IObservable<Unit> InsertObject<T>(string key, T value, DateTimeOffset? absoluteExpiration = null)
        {
            return Run(() =>
            {
                Write(key, typeof(T).FullName, Serializer.Serialize(value), absoluteExpiration?.UtcDateTime);
                return Unit.Default;
            });
        }

        public IObservable<Unit> InvalidateObject<T>(string key)
        {
            return Run(() =>
            {
                Remove(key, typeof(T).FullName);
                return Unit.Default;
            });
        }

        public IObservable<Unit> Invalidate(string key)
        {
            return Run(() =>
            {
                Remove(key, null);
                return Unit.Default;
            });
        }

        public IObservable<Unit> InvalidateAll()
        {
            return Run(() =>
            {
                RemoveAll();
                return Unit.Default;
            });
        }

        public IObservable<Unit> Flush()
        {
            // Writes are stored when they are made, so nothing waits here.
            return Run(() => Unit.Default);
        }

        public void Dispose()
        {
            lock (gate)
            {
                if (disposed) return;
                disposed = true;
                Close();
            }
        }

        /// <summary>
        /// Runs the operation now, one at a time per cache; the observable hands on its result or
        /// the exception it threw.
        /// </summary>
        private IObservable<TResult> Run<TResult>(Func<TResult> operation)
        {
            try
            {
                lock (gate)
                {
                    if (disposed) throw new ObjectDisposedException(GetType().Name);
                    return Observable.Return(operation());
                }
            }
            catch (Exception ex)
            {
                return Observable.Throw<TResult>(ex);
            }
        }
    }
}
