/*
 * Supports backend HTTP calls with two singletons. GlobalVersionCheckerService reads the version
 * header from a response, shows a warning when it differs from the app's version, and re-checks at
 * most once per delay window. ServerApiRestService builds a fresh authenticated HttpClient aimed
 * at the backend on each read of Client. The version checker shares LastCheck across callers,
 * guarded by a Mutex.
 */
using SelvoFen.Extensions;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace SelvoFen.App.Services
{
    /// <summary>
    /// Gestion du Check de l'application
    /// </summary>
    public class GlobalVersionCheckerService
    {
        #region Singleton

        private static readonly Lazy<GlobalVersionCheckerService> Instance = new Lazy<GlobalVersionCheckerService>(
            () => new GlobalVersionCheckerService(), System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);

        public static GlobalVersionCheckerService Current { get { return Instance.Value; } }

        #endregion

        /// <summary>
        /// The mutex serializes Check so that concurrent responses do not both pass the delay test
        /// and show the warning twice.
        /// </summary>
        System.Threading.Mutex mutex = new System.Threading.Mutex();
        public GlobalVersionCheckerService()
        {

        }


        /// <summary>
        /// Date de la dernière vérification
        /// </summary>
        public DateTime? LastCheck { get; set; }

        /// <summary>
        /// Vérifie la version indiquée par le serveur dans la réponse
        /// </summary>
        /// <returns></returns>
        public bool Check(HttpResponseMessage response)
        {
            try
            {
                // Both the early return and the exception path go through finally, which releases
                // the mutex on the same thread that took it.
                this.mutex.WaitOne();

                // Throttle: if the delay were 60 seconds and the last check was 30 seconds ago,
                // this returns true without reading the headers.
                if (LastCheck.HasValue
                    && DateTime.Now.AddSeconds(-Shared.Constants.GlobalVersion.DELAI_IN_SECONDS) < LastCheck.Value)
                {
                    return true;
                }

                // LastCheck is stamped before the headers are read, so a response without the
                // header, or one that throws, still starts a new delay window.
                LastCheck = DateTime.Now;

                IEnumerable<string> versions = new List<string>();
                // When the header is missing, TryGetValues sets versions to null; when response is
                // null, the call is skipped and versions stays an empty list. The next line
                // handles both cases.
                response?.Headers?.TryGetValues(Shared.Constants.GlobalVersion.VERSION_NAME, out versions);

                var versionClient = versions?.FirstOrDefault() ?? string.Empty;

                // Any difference counts, whether the server's version is newer or older; an absent
                // or empty header is treated as a match.
                if (!string.IsNullOrEmpty(versionClient) && Shared.Constants.GlobalVersion.VERSION != (versionClient))
                {
                    Services.MessageBoxService.Current.ShowMessageBoxInformation("ATTENTION" + Environment.NewLine
                        + "Votre version (" + Shared.Constants.GlobalVersion.VERSION.ToString() + ") ne correspond pas à la version minimale demandée par le serveur (" + versionClient.ToString() + ")." + Environment.NewLine
                        + " Merci de mettre à jour immédiatement votre application afin d'éviter toute erreur de données." + Environment.NewLine
                        + " En cas d'échec de mise à jour après un redémarrage, veuillez contacter votre administrateur.", true);
                    // False tells the caller the versions differ; the user has already been shown
                    // the warning.
                    return false;
                }

                return true;

            }
            catch (Exception ex)
            {
                // Nothing to do
                return true;
            }
            finally
            {
                // This releases the mutex taken at the start of the try block.
                this.mutex.ReleaseMutex();
            }
        }


    }

    public class ServerApiRestService
    {
        #region Singleton

        static readonly Lazy<ServerApiRestService> Instance = new Lazy<ServerApiRestService>(
            () => new ServerApiRestService(), System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);

        public static ServerApiRestService Current { get { return Instance.Value; } }

        #endregion

        public ServerApiRestService()
        {

        }

        /// <summary>
        /// Création d'un nouveau client vers le server
        /// </summary>
        public HttpClient Client
        {
            // Each read returns a new HttpClient with a 10-minute timeout; the caller owns it and
            // decides when to dispose it.
            get
            {
                var client = new HttpClient()
                {
                    BaseAddress = new Uri(App.Constants.ApiRest.BackendUrl + "/"),
                    Timeout = TimeSpan.FromMinutes(10)
                };

                // AddMivitroAuthentication is applied to every new client before it is returned.
                client.AddMivitroAuthentication();
                return client;
            }
        }

        /// <summary>
        /// Retourne la connexion au serveur
        /// </summary>
        public bool IsConnected => true;

    }
}
