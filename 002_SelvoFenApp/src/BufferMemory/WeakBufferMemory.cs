using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.BufferMemory
{    
    /// <summary>
    /// Entry point that sends each call to the singleton buffer for its own TKey/TValue pair.
    /// </summary>
    public class WeakBufferMemory
    {
        private WeakBufferMemory() { }

        private static Lazy<WeakBufferMemory> WeakBufferMemoryInstance = new Lazy<WeakBufferMemory>(() => new WeakBufferMemory());

        public static WeakBufferMemory Current => WeakBufferMemoryInstance.Value;
        
        /// <summary>
        /// Retour l'instance precedente du TValue si trouvé dans la memoire, sinon en créer une nouvelle
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="key"></param>
        /// <param name="createValue"></param>
        /// <param name="validityInMs"></param>
        /// <returns></returns>
        public async Task<TValue> GetOrCreateAsync<TKey, TValue>(TKey key, Func<Task<TValue>> createValue, int validityInMs = 5000) where TValue : class
        {
            var buffer = WeakBufferMemory<TKey, TValue>.Current;

            return await buffer.GetOrCreateAsync(key, createValue, validityInMs);
        }


        /// <summary>
        /// Retour l'instance precedente du TValue si trouvé dans la memoire, sinon en créer une nouvelle
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="key"></param>
        /// <param name="createValue"></param>
        /// <returns></returns>
        public TValue GetOrCreate<TKey, TValue>(TKey key, Func<TValue> createValue)  where TValue : class
        {            
            var buffer = WeakBufferMemory<TKey, TValue>.Current;

            return buffer.GetOrCreate(key, createValue);
        }


        /// <summary>
        /// Retour l'instance precedente du TValue si trouvé dans la memoire, sinon en créer une nouvelle
        /// </summary>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="key"></param>
        /// <param name="createValue"></param>
        /// <returns></returns>
        public TValue GetOrCreate<TValue>(Func<TValue> createValue)  where TValue : class
        {            
            // Uses typeof(TValue) as the key, so there is at most one entry per value type.
            var buffer = WeakBufferMemory<Type, TValue>.Current;

            return buffer.GetOrCreate(typeof(TValue), createValue);
        }


        /// <summary>
        /// Définir jusqu'à null ou écraser valeur existante
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="key"></param>
        /// <param name="overwrite"></param>
        /// <returns></returns>
        public bool Set<TKey, TValue>(TKey key, TValue value, bool overwrite = false) where TValue : class
        {            
            var buffer = WeakBufferMemory<TKey, TValue>.Current;

            return buffer.Set(key, value, overwrite);
        }

        public void Clear<TKey, TValue>() where TValue : class
        {
            var buffer = WeakBufferMemory<TKey, TValue>.Current;

            buffer.Clear();
        }
    }

    /// <summary>
    /// Maps keys to weak references, so cached values can still be collected by the garbage
    /// collector. Every dictionary access takes a lock on the dictionary.
    /// </summary>
    public class WeakBufferMemory<TKey, TValue> where TValue : class
    {
        Dictionary<TKey, WeakReference<TValue>> memory;

        
        private WeakBufferMemory() {

            memory = new Dictionary<TKey, WeakReference<TValue>>();
        }

        private static Lazy<WeakBufferMemory<TKey, TValue>> WeakBufferMemoryInstance = new Lazy<WeakBufferMemory<TKey, TValue>>(() => new WeakBufferMemory<TKey, TValue>());

        public static WeakBufferMemory<TKey, TValue> Current => WeakBufferMemoryInstance.Value;

        
        /// <summary>
        /// Retour l'instance precedente du TValue si trouvé dans la memoire, sinon en créer une nouvelle
        /// </summary>
        /// <param name="key"></param>
        /// <param name="createValue"></param>
        /// <param name="validityInMs"></param>
        /// <returns></returns>
        public async Task<TValue> GetOrCreateAsync(TKey key, Func<Task<TValue>> createValue, int validityInMs = 5000)
        {
            // A hit returns the existing target without awaiting createValue.
            TValue value = null;
            WeakReference<TValue> weakValue;
            bool found;
            lock (memory) found = memory.TryGetValue(key, out weakValue);
            if (!found)
            {
                value = await createValue.Invoke();
                lock (memory) memory[key] = new WeakReference<TValue>(value);
                // With a negative validity the key is never removed on a timer. With zero or more,
                // the key is dropped after that many ms, counted from creation.
                if (validityInMs >= 0)
                {
                    // Fire and forget: the removal runs on the thread pool and takes the same
                    // lock as the other dictionary calls.
                    _ = Task.Run(async () =>
                    {
                        await RemoveKeyAsync(key, validityInMs);
                    });
                }
            }
            else if (!weakValue.TryGetTarget(out value))
            {
                value = await createValue.Invoke();
                // A key whose target was collected is refilled in place, and no new expiry timer
                // is started.
                weakValue.SetTarget(value);
            }

            return value;
        }

        private async Task RemoveKeyAsync(TKey key, int ms)
        {
            await Task.Delay(ms);
            // Removes the key even if it was refreshed or reset since; exceptions from the removal
            // are swallowed.
            lock (memory)
            if (memory.TryGetValue(key, out _))
            {
                try
                {
                    memory.Remove(key);
                }
                catch (Exception) { }                
            }
        }

        /// <summary>
        /// Retour l'instance precedente du TValue si trouvé dans la memoire, sinon en créer une nouvelle
        /// </summary>
        /// <param name="key"></param>
        /// <param name="createValue"></param>
        /// <returns></returns>
        public TValue GetOrCreate(TKey key, Func<TValue> createValue)
        {
            TValue value = null;
            WeakReference<TValue> weakValue;
            bool found;
            lock (memory) found = memory.TryGetValue(key, out weakValue);
            if (!found)
            {
                value = createValue.Invoke();
                // Entries made by the synchronous path never expire; only Clear or a collected
                // target makes them be rebuilt.
                lock (memory) memory[key] = new WeakReference<TValue>(value);
            }
            else if (!weakValue.TryGetTarget(out value))
            {
                value = createValue.Invoke();
                weakValue.SetTarget(value);
            }

            return value;
        }

        /// <summary>
        /// Définir jusqu'à null ou écraser valeur existante
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="key"></param>
        /// <param name="overwrite"></param>
        /// <returns></returns>
        public bool Set(TKey key, TValue value, bool overwrite = false)
        {
            // A new key is always stored and returns true. An existing key is replaced only when
            // overwrite is set; the return value says whether it was replaced.
            lock (memory)
            if (!memory.TryGetValue(key, out var weakValue))
            {
                memory[key] = new WeakReference<TValue>(value);
                return true;
            }
            else
            {
                if (overwrite) weakValue.SetTarget(value);                
                return overwrite;
            }            
        }

        public void Clear()
        {
            lock (memory) memory.Clear();
        }
    }
}
