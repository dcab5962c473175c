/*
 * Sends sign-in and sign-out requests to the backend REST API, using a new HttpClient for each
 * call. SignIn posts the user as JSON and turns the reply into a (success, user) pair. SignOut
 * issues a GET and reads a boolean. Both check ServerApiRestService.Current first and pass failed
 * status codes to BaseDataStoreCloud.ProcessStatusCodeNotSuccess. Any other exception inside the
 * request is swallowed into a failure result.
 */
using SelvoFen.App.Constants;
using SelvoFen.App.Exceptions;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Extensions;
using SelvoFen.InternalEntities;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class SignInDataStoreCloud
    {
        public Utilisateur ConnectedUser;

        public async Task<Tuple<bool, Utilisateur>> SignIn(SignInUser user)
        {
            // A null user throws the same exception as a missing connection. This throw sits
            // outside the try, so it reaches the caller instead of being swallowed.
            if ((user == null) || (!ServerApiRestService.Current.IsConnected))
            {
                throw new NotConnectedToServerException();
            }

            try
            {
                string json = await Task.Run(() => JsonConvert.SerializeObject(user));

                // The trailing slash on the base address lets the relative SignIn resolve under
                // the backend path rather than replacing its last segment.
                using (HttpClient client = new HttpClient { BaseAddress = new Uri($"{ApiRest.BackendUrl}/") })
                {
                    client.Timeout = TimeSpan.FromMinutes(10);

                    client.AddMivitroAuthentication();

                    HttpResponseMessage result = await client.PostAsync("SignIn", new StringContent(json, Encoding.UTF8, "application/json"));

                    if (!result.IsSuccessStatusCode)
                    {
                        await BaseDataStoreCloud.ProcessStatusCodeNotSuccess(result, this);
                        
                        // The failure pair is returned after the status handler runs. If that
                        // handler throws, the catch below still yields (false, null).
                        return await Task.FromResult(new Tuple<bool, Utilisateur>(false, null));
                    }

                    string serialized = await result.Content.ReadAsStringAsync();
                    
                    Utilisateur toReturnUtilisateur = await Task.Run(() => JsonConvert.DeserializeObject<Utilisateur>(serialized));
                    
                    // The flag mirrors whether deserialization produced an object, so a response
                    // body of null gives (false, null).
                    return await Task.FromResult(new Tuple<bool, Utilisateur>(toReturnUtilisateur != null, toReturnUtilisateur));
                }
            }
            catch (Exception)
            {
            }

            return await Task.FromResult(new Tuple<bool, Utilisateur>(false, null));
        }

        public async Task<bool> SignOut()
        {
            if (ServerApiRestService.Current.IsConnected)
            {
                try
                {
                    using (HttpClient client = new HttpClient { BaseAddress = new Uri($"{ApiRest.BackendUrl}/") })
                    {
                        client.Timeout = TimeSpan.FromMinutes(10);

                        client.AddMivitroAuthentication();

                        HttpResponseMessage result = await client.GetAsync("SignOut");

                        if (!result.IsSuccessStatusCode)
                        {
                            await BaseDataStoreCloud.ProcessStatusCodeNotSuccess(result, this);
                            
                            return await Task.FromResult(false);
                        }

                        string serialized = await result.Content.ReadAsStringAsync();

                        // The body must be a JSON boolean: true gives true. A body that cannot be
                        // parsed throws, and that exception is swallowed into false.
                        return await Task.FromResult(await Task.Run(() => JsonConvert.DeserializeObject<bool>(serialized)));
                    }
                }
                catch (Exception)
                {
                }
            }

            // Reached when there is no connection, or after any swallowed exception.
            return await Task.FromResult(false);
        }
    }
}
