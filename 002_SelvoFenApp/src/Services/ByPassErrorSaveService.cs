/*
 * Keeps the most recent HTTP status code and error message in one shared instance, so one part of
 * the app can record a failure and another can read it later.
 */
using System;
using System.Net;
using System.Threading;

namespace SelvoFen.App.Services
{
    public class ByPassErrorSaveService : IDisposable
    {
        private static Lazy<ByPassErrorSaveService> Instance { get; } = new Lazy<ByPassErrorSaveService>(() => new ByPassErrorSaveService(), LazyThreadSafetyMode.ExecutionAndPublication);
        public static ByPassErrorSaveService Current => Instance.Value;

        private volatile string error = string.Empty;
        private volatile HttpStatusCode httpCode;

        public void SetLastErrorMessage(HttpStatusCode _httpCode, string _error)
        {
            httpCode = _httpCode;
            error = _error;
        }

        public Tuple<HttpStatusCode, string> GetLastErrorMessage()
        {
            // Before any SetLastErrorMessage call this returns status 0 with an empty message.
            return new Tuple<HttpStatusCode, string>(httpCode, error);
        }

        public void Dispose()
        {

        }
    }
}
