/*
 * Adds cache-first reads to an Akavache blob cache. The object stored under a key is returned
 * unless it is missing or a refresh is forced. In that case the fetch function runs, its result is
 * mapped by the selector, written back under the key and emitted. The task-based and single-type
 * overloads wrap their arguments and delegate to the observable overload that takes two type
 * parameters.
 */
using SelvoFen.App.Internal;
using System;
using System.Collections.Concurrent;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Text.Json;
using System.Threading.Tasks;
using Akavache;

namespace SelvoFen.App.Extensions
{
	public static class IBlobCacheExtensions
	{
		public static IObservable<T> GetOrFetchLatest<T>(this IBlobCache cache, string key, Func<IObservable<T>> fetchFunc = null, bool? fetchForced = false)
		{
			// Without a fetch function, a miss fetches default(T), which is then stored and
			// emitted.
			if (fetchFunc == null) fetchFunc = () => Observable.Return<T>(default(T));
			return cache.GetOrFetchLatest<T, T>(key, fetchFunc, IdentityFunction<T>.Instance, fetchForced);
		}

		public static IObservable<TResult> GetOrFetchLatest<TFetch, TResult>(this IBlobCache cache, string key, Func<Task<TFetch>> fetchFunc, Func<TFetch, TResult> selector, bool? fetchForced = false)
		{
			return GetOrFetchLatest(cache, key, () => fetchFunc().ToObservable(), selector, fetchForced);
		}

		public static IObservable<TResult> GetOrFetchLatest<TFetch, TResult>(this IBlobCache cache, string key, Func<IObservable<TFetch>> fetchFunc, Func<TFetch, TResult> selector, bool? fetchForced = false)
		{
			var now = DateTime.UtcNow;

#pragma warning disable RCS1207 // Convert anonymous function to method group.
			// Defer delays the cache read until subscription. A failed read, such as a missing
			// key, becomes default and is treated as a miss; a null fetchForced counts as not
			// forced.
			return Observable.Defer(() => cache
				.GetObject<TResult>(key)
				.Catch(Observable.Return<TResult>(default(TResult))))
				.SelectMany(x =>
				{
					// Fetch new data if required (based on forced refresh or data being null)
					if (fetchForced == true || x == null)
					{
						// If fetching or mapping fails, the earlier value x (possibly default) is
						// emitted instead.
						return fetchFunc()
							.Select(selector)
							.SelectMany(y =>
							{
								// Save to cache after receiving response

								cache.InvalidateObject<TResult>(key);
								cache.InsertObject(key, y);
								return Observable.Return(y);
							})
							.Catch(
								// Ignore errors and keep using cached copy
								(Exception ex) => Observable.Return(x)
							);
					}

					return Observable.Return(x);
				});
#pragma warning restore RCS1207 // Convert anonymous function to method group.
		}

		public static IObservable<T> GetOrFetchLatest<T>(this IBlobCache cache, string key, Func<Task<T>> fetchFunc, bool? fetchForced = false)
		{
			return cache.GetOrFetchLatest<T>(key, () => fetchFunc().ToObservable(), fetchForced);
		}

		private static readonly ConcurrentDictionary<string, object> inflightFetchRequests = new ConcurrentDictionary<string, object>();
	}
}
