/*
 * Looks up the communes for a postal code with one HTTP GET and turns the JSON reply into Commune
 * objects. It returns an empty list when anything fails. A new HttpClient is created and disposed
 * on each call, and the singleton keeps no state between calls.
 */
using SelvoFen.Entities.GeoApi;
using SelvoFen.Extensions;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace SelvoFen.App.Services
{
    public class GeoApiService : IDisposable
    {
        #region Singleton

        static readonly Lazy<GeoApiService> Instance = new Lazy<GeoApiService>(
    () => new GeoApiService(), System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);

        public static GeoApiService Current { get { return Instance.Value; } }

        #endregion

        public async Task<List<Commune>> GetCommunesAsync(string codePostal)
        {
            try
            {
                
                HttpClient client = new HttpClient()
                {
                    BaseAddress = new Uri(App.Constants.ApiRest.BackendUrl + "/"),
                };

                using (client)
                {
                    client.Timeout = TimeSpan.FromMinutes(10);

                    // The absolute URL given here takes precedence over the client's BaseAddress,
                    // so this request does not go to the backend. The fields parameter asks for
                    // the name, code, postal codes and department code.
                    var str = await client.GetStringAsync("https://geo.api.gouv.fr/communes?codePostal=" + codePostal + "&fields=nom,code,codesPostaux,codeDepartement&format=json&geometry=centre");

                    var json = str;
                    // Deserialization runs on the thread pool, so a large reply does not hold the
                    // caller's context.
                    return await Task.Run(() =>
                    {
                        var res = JsonConvert.DeserializeObject<List<Commune>>(json);
                        return res;
                    });
                }
            }
            catch (Exception ex)
            {
            }
            // Network errors, timeouts and JSON errors all end here. Callers therefore cannot tell
            // a failure from a code that matches no commune.
            return new List<Commune>();
        }

        #region IDisposable

        public void Dispose()
        {
        }

        #endregion
    }


}
