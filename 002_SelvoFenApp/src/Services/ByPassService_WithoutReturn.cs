/*
 * Maps each enum key to a parameterless action and runs it on request, so code that knows only the
 * key can trigger behaviour registered elsewhere.
 */
using SelvoFen.Strings.Enums;
using System;
using System.Collections.Generic;
using System.Threading;

namespace SelvoFen.App.Services
{
    public class ByPassService_WithoutReturn : IDisposable
    {
        private static Lazy<ByPassService_WithoutReturn> Instance { get; } = new Lazy<ByPassService_WithoutReturn>(() => new ByPassService_WithoutReturn(), LazyThreadSafetyMode.ExecutionAndPublication);
        public static ByPassService_WithoutReturn Current => Instance.Value;

        private Dictionary<ByPassService_WithoutReturn_Keys, Action> FuncsWithoutReturn = new Dictionary<ByPassService_WithoutReturn_Keys, Action>();

        public void Initialize(ByPassService_WithoutReturn_Keys key, Action function)
        {
            // A later registration for the same key replaces the earlier action.
            FuncsWithoutReturn[key] = function;
        }

        public void Get(ByPassService_WithoutReturn_Keys key)
        {
            FuncsWithoutReturn.TryGetValue(key, out var Func);
            // Nothing runs for an unregistered key, and exceptions thrown by the action are caught
            // rather than passed on to the caller.
            if (Func != null)
            {
                try
                {
                    Func();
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
