/*
 * Maps each enum key to an asynchronous factory that returns an object, so callers that know only
 * the key can get values registered elsewhere; GetAsync awaits the factory and casts its result to
 * the requested reference type.
 */
using SelvoFen.Strings.Enums;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Services
{
    public class ByPassService_Async_WithReturn : IDisposable
    {
        private static Lazy<ByPassService_Async_WithReturn> Instance { get; } = new Lazy<ByPassService_Async_WithReturn>(() => new ByPassService_Async_WithReturn(), LazyThreadSafetyMode.ExecutionAndPublication);
        public static ByPassService_Async_WithReturn Current => Instance.Value;

        private Dictionary<ByPassService_Async_WithReturn_Keys, Func<Task<object>>> Funcs = new Dictionary<ByPassService_Async_WithReturn_Keys, Func<Task<object>>>();

        public void Initialize(ByPassService_Async_WithReturn_Keys key, Func<Task<object>> function)
        {
            // Registering a key again replaces the earlier factory instead of throwing.
            Funcs[key] = function;
        }

        public async Task<T> GetAsync<T>(ByPassService_Async_WithReturn_Keys key) where T : class
        {
            Funcs.TryGetValue(key, out var Func);
            if (Func != null)
            {
                // The as cast gives null when the result is not a T, and exceptions from the
                // factory reach the caller.
                return await Func() as T;
            }
            return null;
        }

        public void Dispose()
        {

        }
    }
}
