/*
 * Maps each Window_Displayer_Service_Keys value to one object-in, object-out function registered
 * by the host. Callers look up a key and either discard the result or cast it to the type they
 * expect. An unregistered key quietly does nothing or yields null.
 */
using System;
using System.Collections.Generic;

namespace SelvoFen.App.Services
{
    public class Window_Displayer_Service : IDisposable
    {
        #region Singleton

        static readonly Lazy<Window_Displayer_Service> Instance = new Lazy<Window_Displayer_Service>(
            () => new Window_Displayer_Service(), 
            System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);

        public static Window_Displayer_Service Current { get { return Instance.Value; } }

        #endregion

        private Dictionary<Window_Displayer_Service_Keys, Func<object, object>> Funcs = new Dictionary<Window_Displayer_Service_Keys, Func<object, object>>();


        /// <summary>
        /// Registering the same key again replaces the earlier function; a null function makes that
        /// key behave as unregistered.
        /// </summary>
        public void Initialize(Window_Displayer_Service_Keys key, Func<object, object> function)
        {
            Funcs[key] = function;
        }

        /// <summary>
        /// The function's return value is discarded; a missing key is not an error.
        /// </summary>
        public void GetWithoutReturn(Window_Displayer_Service_Keys key, object inParam)
        {
            Func<object, object> result;
            Funcs.TryGetValue(key, out result);

            if (result != null)
            {
                result(inParam);
            }
        }

        public T Get<T>(Window_Displayer_Service_Keys key, object inParam = null) where T : class
        {
            Func<object, object> result;
            Funcs.TryGetValue(key, out result);

            if (result != null)
            {
                // The as cast gives null when the result is not a T, so a wrong type, a null
                // result and a missing key all look the same to the caller.
                return result(inParam) as T;
            }
            return null;
        }

        #region IDisposable

        public void Dispose()
        {
        }

        #endregion
    }

}
