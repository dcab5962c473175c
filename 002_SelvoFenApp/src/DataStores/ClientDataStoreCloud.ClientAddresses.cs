using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    /// <summary>
    /// The client at a company address (Client_Adresse), read through the client's own route
    /// (Clients/{id}) and its company addresses (Entreprises/{id}/Adresse_Entreprises).
    /// </summary>
    public partial class ClientDataStoreCloud
    {
        /// <summary>
        /// The client with the given code at the given company address; none when the client is
        /// not found.
        /// </summary>
        public async Task<Client_Adresse> GetItemAsync(long code_Client, long adresse_Entreprise)
        {
            var client = await GetViewItemAsync(code_Client, false);
            if (client == null)
                return null;
            return new Client_Adresse
            {
                Code_Client = client.Identifiant,
                Adresse_Entreprise = adresse_Entreprise,
                Raison_Sociale = client.Raison_Sociale,
            };
        }

        /// <summary>
        /// The client with the given code at each of its company addresses, the given address
        /// first; empty when the client is not found.
        /// </summary>
        public async Task<IEnumerable<Client_Adresse>> GetItemsAsync(long code_Client, long adresse_Entreprise)
        {
            var client = await GetViewItemAsync(code_Client, false);
            if (client == null)
                return new List<Client_Adresse>();
            var adresses = await DataAccessService.Current.EntrepriseDataStore.GetAdresse_EntreprisesAsync(code_Client) ?? new List<Vue_Adresse_Entreprise_List>();
            return adresses
                .OrderBy(x => x.Identifiant != adresse_Entreprise)
                .Select(x => new Client_Adresse
                {
                    Code_Client = client.Identifiant,
                    Adresse_Entreprise = x.Identifiant,
                    Raison_Sociale = client.Raison_Sociale,
                })
                .ToList();
        }
    }
}
