/*
 * Maps each enum key to an asynchronous action with no result, so code holding only the key can
 * start work that another part registered; registering the same key again replaces the earlier
 * action.
 */
using SelvoFen.Strings.Enums;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Services
{
    public class ByPassService_Async_WithoutReturn : IDisposable
    {
        private static Lazy<ByPassService_Async_WithoutReturn> Instance { get; } = new Lazy<ByPassService_Async_WithoutReturn>(() => new ByPassService_Async_WithoutReturn(), LazyThreadSafetyMode.ExecutionAndPublication);
        public static ByPassService_Async_WithoutReturn Current => Instance.Value;

        private Dictionary<ByPassService_Async_WithoutReturn_Keys, Func<Task>> Funcs = new Dictionary<ByPassService_Async_WithoutReturn_Keys, Func<Task>>();

        public void Initialize(ByPassService_Async_WithoutReturn_Keys key, Func<Task> function)
        {
            Funcs[key] = function;
        }

        public async Task GetAsync(ByPassService_Async_WithoutReturn_Keys key)
        {
            // For an unregistered key Func stays null, so the call finishes without running
            // anything.
            Funcs.TryGetValue(key, out var Func);
            if (Func != null)
            {
                try
                {
                    // Exceptions from the action are caught here, so the returned task completes
                    // normally either way.
                    await Func();
                }
                catch (Exception ex)
                {

                }
            }
        }

        public void Dispose()
        {

        }
    }
}
