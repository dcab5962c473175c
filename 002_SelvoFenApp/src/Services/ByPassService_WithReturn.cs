/*
 * Maps each enum key to a synchronous factory that returns an object and hands back its result
 * cast to the caller's type, either by key or by searching the factories for a result of that
 * type.
 */
using SelvoFen.Strings.Enums;
using System;
using System.Collections.Generic;
using System.Threading;

namespace SelvoFen.App.Services
{
    public class ByPassService_WithReturn : IDisposable
    {
        private static Lazy<ByPassService_WithReturn> Instance { get; } = new Lazy<ByPassService_WithReturn>(() => new ByPassService_WithReturn(), LazyThreadSafetyMode.ExecutionAndPublication);
        public static ByPassService_WithReturn Current => Instance.Value;

        private Dictionary<ByPassService_WithReturn_Keys, Func<object>> Funcs = new Dictionary<ByPassService_WithReturn_Keys, Func<object>>();

        public void Initialize(ByPassService_WithReturn_Keys key, Func<object> function)
        {
            Funcs[key] = function;
        }

        public T Get<T>(ByPassService_WithReturn_Keys key)
        {
            Funcs.TryGetValue(key, out var Func);
            if (Func != null)
            {
                // The factory runs outside the try, so its own exceptions reach the caller; only
                // the cast below is guarded.
                object res = Func();
                try
                {
                    // A result of another type, or null when T is a value type, makes the cast
                    // throw, and the method then returns default(T).
                    return (T)res;
                }
                catch (Exception ex)
                {
                    return default;
                }
            }
            return default;
        }

        /// <summary>
        /// Without a key: the first registered factory (in registration order) whose result is a
        /// T, or default(T) when none is.
        /// </summary>
        public T Get<T>()
        {
            foreach (var Func in Funcs.Values)
            {
                // Factories are invoked one at a time until one matches, so those after the match
                // never run.
                if (Func() is T res)
                    return res;
            }
            return default;
        }

        public void Dispose()
        {

        }
    }
}
