/*
 * Keeps the connected user's identifier in one process-wide instance and copies it into HttpClient
 * default headers. SetUser has to run before AddMivitroAuthentication for a UserId header to be
 * added. Headers the client already carries are left unchanged, so a later SetUser does not update
 * a client that already has UserId.
 */
using SelvoFen.Entities;
using System;
using System.Net.Http;
using System.Threading;

namespace SelvoFen.Extensions
{
    public class HttpClientConnectedUserKeeperService
    {
        /// <summary>
        /// Built on first access to Current; ExecutionAndPublication makes concurrent first callers
        /// share a single instance.
        /// </summary>
        private static Lazy<HttpClientConnectedUserKeeperService> Instance = new Lazy<HttpClientConnectedUserKeeperService>(() => {
            return new HttpClientConnectedUserKeeperService();
            }, LazyThreadSafetyMode.ExecutionAndPublication);

        public static HttpClientConnectedUserKeeperService Current
        {
            get
            {
                return Instance.Value;
            }
        }

        private long? _userId = null;

        public void SetUser(Utilisateur utilisateur)
        {
            // A null user clears the stored identifier, so clients set up afterwards get no UserId
            // header.
            _userId = utilisateur?.Identifiant;
        }

        public long? GetUser()
        {
            return _userId;
        }

    }

    public static class HttpClientExtensions
    {
        public static void AddMivitroAuthentication(this HttpClient client)
        {
            try
            {
                if (client != null && client.DefaultRequestHeaders != null)
                {
                    // Each header is checked before it is added, so repeated calls on the same
                    // client add no second value.
                    if (!client.DefaultRequestHeaders.Contains("AuthCode"))
                    {
                        client.DefaultRequestHeaders.TryAddWithoutValidation("AuthCode", "AUTH_CODE_PLACEHOLDER");
                    }
                    if (!client.DefaultRequestHeaders.Contains("UserId"))
                    {
                        if (HttpClientConnectedUserKeeperService.Current.GetUser() != null)
                        {
                            client.DefaultRequestHeaders.TryAddWithoutValidation("UserId", HttpClientConnectedUserKeeperService.Current.GetUser().Value.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is written to the console and swallowed, and the client keeps
                // whatever headers were added before it.
                System.Console.WriteLine(ex.Message);
            }

        }
    }
}
